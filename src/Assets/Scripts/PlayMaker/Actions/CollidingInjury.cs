using HutongGames.PlayMaker;

public class CollidingInjury : FsmStateAction
{
    [ObjectType(typeof(DamageType))]
    public FsmEnum damageType;
    public FsmFloat ATK;
    public override void OnEnter()
    {
        switch ((DamageType)damageType.Value)
        {
            case DamageType.Normal:
                FatKnight.Instance.GetDamage(ATK.Value);
                break;

            case DamageType.Trap:
                // Trap damage is skipped while AttackManager's immuneTrap flag is set. Enum values
                // other than Normal and Trap deal no damage.
                if(!Instance<AttackManager>.instance.immuneTrap)
                        FatKnight.Instance.GetDamage(ATK.Value);
                break;
            default:
                break;
        }
        Finish();
    }
}
