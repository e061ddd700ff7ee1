using HutongGames.PlayMaker;
using UnityEngine;

public class DestoryTrap : FsmStateAction
{
    public override void Awake()
    {
        Fsm.HandleTriggerEnter2D = true;
    }
    public override void DoTriggerEnter2D(Collider2D other)
    {
        // Colliders without a Trap component are ignored.
        other.GetComponent<Trap>()?.DestoyTrap();
    }
}
