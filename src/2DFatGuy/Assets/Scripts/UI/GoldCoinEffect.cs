/*
 * Starts the shared DOJumpAnchorPos animation on entering the state, then finishes at once.
 */
using HutongGames.PlayMaker;

public class GoldCoinEffect : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<DOJumpAnchorPos>.instance.Play();
        Finish();
    }
}
