using HutongGames.PlayMaker;
using UnityEngine;

public class WallCollision : FsmStateAction
{
    static string[] tags = new string[] { "Ground", "LeftWall", "RightWall", "Ceiling" };
    public FsmEvent fsmEvent;

    public override void Awake()
    {
        Fsm.HandleTriggerEnter2D = true;
    }

    public override void DoTriggerEnter2D(Collider2D other)
    {
        foreach (string tag in tags)
        {
            if (other.CompareTag(tag))
            {
                Fsm.Event(fsmEvent);
                // Returning on the first match sends at most one event per contact.
                return;
            }
        }
    }
}
