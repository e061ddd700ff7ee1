/*
 * Calls the player singleton's DestorySkeleton when the state is left, not when it is entered.
 */
using HutongGames.PlayMaker;

public class DestorySkeleton : FsmStateAction
{
    public override void OnExit()
    {
        FatKnight.Instance.DestorySkeleton();
    }
}
