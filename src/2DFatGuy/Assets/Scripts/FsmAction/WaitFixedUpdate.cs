/*
 * On state entry, waits one physics step, then sends the chosen FSM event.
 */
using System.Collections;
using HutongGames.PlayMaker;
using UnityEngine;

public class WaitForFixedUpdate : FsmStateAction
{
    public FsmEvent fsmEvent;

    Coroutine coroutine;

    public override void OnEnter()
    {
        coroutine= StartCoroutine(WaitPhysicsFrame());
    }

    IEnumerator WaitPhysicsFrame()
    {
        yield return new UnityEngine.WaitForFixedUpdate();
        Fsm.Event(fsmEvent);
    }

    public override void OnExit()
    {
        // Cancels the wait so the event isn't fired after leaving the state.
        StopCoroutine(coroutine);
    }
}
