/*
 * Picks two random x positions in [-10, 10] once, in Awake. Each frame, when the owner passes
 * within 0.2 units of a remaining position, that position is used up and the event is sent. Each
 * position fires at most once for the life of the action, including across re-entries.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;
using System.Collections.Generic;

[ActionCategory(ActionCategory.Physics)]
public class SpawnPumpkin : TransformAction
    {
        List<float> vs;

        public FsmEvent fsmEvent;

        public override void Awake()
        {
            base.Awake();
            vs = new List<float>();
            for (int i = 0; i < 2; i++)
            {
                vs.Add(UnityEngine.Random.Range(-10f,10f));
            }
        }

        public override void OnUpdate()
        {
            foreach (var item in vs)
            {
                if(Mathf.Abs(transform.position.x-item)<0.2f)
                {
                    // It returns right after Remove because changing the list during the foreach
                    // would break the enumeration.
                    vs.Remove(item);
                    Fsm.Event(fsmEvent);
                    return;
                }
            }
        }
    }
