/*
 * Calls the player singleton's Resurrection, then finishes in the same frame.
 */
using HutongGames.PlayMaker;

public class Resurrection : FsmStateAction
{
    public override void OnEnter()
    {
        FatKnight.Instance.Resurrection();
        Finish();
    }
}
