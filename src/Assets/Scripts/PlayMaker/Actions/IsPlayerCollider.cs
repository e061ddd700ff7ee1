using HutongGames.PlayMaker;
using UnityEngine;

public class IsPlayerCollider : FsmStateAction
{
    public FsmEvent True;
    public FsmEvent False;
    public override void Awake()
    {
        // Required so PlayMaker forwards trigger-enter events to this action.
        Fsm.HandleTriggerEnter2D = true;
    }
    public override void DoTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            Fsm.Event(True);
        }
        else
        {
            Fsm.Event(False);
        }
    }
}
