/*
 * Sends eventName to the player's FSM whenever a Player-tagged collider enters this object's
 * trigger.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class SendEventToPlayerOnTrigger : FsmStateAction
{
    [RequiredField]
    public string eventName;
    public override void Awake()
    {
        // Without this opt-in the FSM never calls DoTriggerEnter2D. The action never finishes, so
        // it keeps listening while the state runs.
        Fsm.HandleTriggerEnter2D = true;
    }
    public override void DoTriggerEnter2D(Collider2D other)
    {
        if(other.CompareTag("Player"))
        {
            FatKnight.Instance.playMakerFSM.SendEvent(eventName);
        }
    }
}
