using HutongGames.PlayMaker;
using UnityEngine;

public class BoolEvent : FsmStateAction
{
    public FsmFloat fsmFloat;
    public FsmEvent True;
    public FsmEvent False;
    public override void OnEnter()
    {
        // Random.value lies in [0, 1], so 0.3 sends True about 30% of the time and 0 never sends
        // True.
        if (Random.value < fsmFloat.Value)
        {
            Fsm.Event(True);
        }
        else
        {
            Fsm.Event(False);
        }
    }
}
