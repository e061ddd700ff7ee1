/// <summary>
/// When bought, it leaves the pool and sets the player FSM's Accumulate bool.
/// </summary>
public class SpikeShopping:Shopping
{
    public override void Effect()
    {
        base.Effect();
        FatKnight.Instance.playMakerFSM.FsmVariables.GetFsmBool("Accumulate").Value=true;
    }
}
