/*
 * Gates a state behind a cooldown. The first entry starts a timer of length time and finishes; any
 * entry before the timer ends sends fsmEvent instead.
 */
using HutongGames.PlayMaker;
using System.Collections;
using UnityEngine;

[ActionCategory(ActionCategory.ScriptControl)]
public class CoolingTime : FsmStateAction
{
    public float time;
    public FsmEvent fsmEvent;
    /// <summary>
    /// Belongs to the action instance, so it is shared by every entry into this state; with time 2,
    /// re-entering after 1 second is refused.
    /// </summary>
    private bool cool;
    public override void OnEnter()
    {
        if (!cool)
        {
            StartCoroutine(CoolDown());
            Finish();
        }
        else
        {
            Fsm.Event(fsmEvent);
        }
    }
    private IEnumerator CoolDown()
    {
        cool = true;
        yield return new WaitForSeconds(time);
        cool = false;
    }
}
