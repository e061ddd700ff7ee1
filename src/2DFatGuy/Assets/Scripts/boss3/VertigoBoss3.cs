/*
 * While the state is active, any 2D trigger contact with a Boss3 plays a hit sound, stuns the boss
 * through Vertigo, and sends the configured event. Contacts with other colliders are ignored.
 */
using HutongGames.PlayMaker;
using UnityEngine;
using DarkTonic.MasterAudio;

public class VertigoBoss3 : FsmStateAction
{

    public FsmEvent fsmEvent;

    public override void Awake()
    {
        // Without this flag the FSM does not forward trigger enters, and DoTriggerEnter2D would
        // never run.
        Fsm.HandleTriggerEnter2D = true;
    }

    public override void DoTriggerEnter2D(Collider2D other)
    {
        Boss3 boss = other.GetComponent<Boss3>();
        if (boss != null)
        {
            MasterAudio.PlaySoundAndForget("主角扔石头命中敌人瞬间");
            boss.Vertigo();
            Fsm.Event(fsmEvent);
        }
    }
}
