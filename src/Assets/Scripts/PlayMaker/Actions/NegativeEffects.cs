/*
 * Sends the named event to the player's FSM unless the player's isShiled flag is set, and finishes
 * either way.
 */
using HutongGames.PlayMaker;

public class NegativeEffects : FsmStateAction
{
    [RequiredField]
    public FsmString eventName;
    public override void OnEnter()
    {
        if (!FatKnight.Instance.isShiled)
        {
            FatKnight.Instance.playMakerFSM.SendEvent(eventName.Value);
        }
        Finish();
    }
}
