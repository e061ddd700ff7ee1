/// <summary>
/// When bought, it leaves the pool and sets the attack manager's shield flag.
/// </summary>
public class ShieldBlockShopping:Shopping
{
    public override void Effect()
    {
        base.Effect();
        Instance<AttackManager>.instance.shield = true;
    }
}
