/*
 * On entering the state, passes the configured price to the gold system's AddGold, then finishes
 * at once.
 */
using HutongGames.PlayMaker;

public class Purchase : FsmStateAction
{
    public FsmInt price;

    public FsmEvent balance;

    public override void OnEnter()
    {
        Instance<AttackManager>.instance.goldSystem.AddGold(price.Value);
        Finish();
    }
}
