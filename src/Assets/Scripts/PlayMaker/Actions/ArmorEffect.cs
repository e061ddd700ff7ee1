/*
 * Calls FatKnight.Instance.Armor() when the state is entered, then finishes at once so the state
 * can move on.
 */
using HutongGames.PlayMaker;

public class ArmorEffect : FsmStateAction
{
    public override void OnEnter()
    {
        FatKnight.Instance.Armor();
        Finish();
    }
}
