/*
 * Passes time to the player singleton's AvoidInjuryTimer, then finishes immediately.
 */
using HutongGames.PlayMaker;

public class AvoidInjuryTimer : FsmStateAction
{
    public float time;        
    public override void OnEnter()
    {
        FatKnight.Instance.AvoidInjuryTimer(time);
        Finish();
    }
}
