/// <summary>
/// When bought, it leaves the pool and sets the player FSM's buttPier float to 1.
/// </summary>
public class LandingAttackShopping:Shopping
{
    public override void Effect()
    {
        base.Effect();
        FatKnight.Instance.playMakerFSM.FsmVariables.GetFsmFloat("buttPier").Value = 1;
    }
}
