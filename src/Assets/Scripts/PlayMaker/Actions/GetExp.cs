/*
 * Passes exp's current value to the player singleton's GetExp, then finishes.
 */
using HutongGames.PlayMaker;

public class GetExp : FsmStateAction
{
    public FsmFloat exp;
    public override void OnEnter()
    {
        FatKnight.Instance.GetExp(exp.Value);
        Finish();
    }
}
