/*
 * Calls the player singleton's SkeletonAttack, then finishes immediately.
 */
using HutongGames.PlayMaker;

public class SkeletonAttack : FsmStateAction
{
    public override void OnEnter()
    {
        FatKnight.Instance.SkeletonAttack();
        Finish();
    }
}
