/*
 * Calls the player singleton's BloodReturn and finishes in the same frame.
 */
using HutongGames.PlayMaker;

public class BloodReturn : FsmStateAction
{
    public override void OnEnter()
    {
        FatKnight.Instance.BloodReturn();
        Finish();
    }
}
