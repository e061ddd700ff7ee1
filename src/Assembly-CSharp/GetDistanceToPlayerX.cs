/*
 * Compares the horizontal gap between the owner and the player with distance. In one-shot mode it
 * sends True or False. With everyFrame set it sends only True, once the gap drops below distance.
 */
using HutongGames.PlayMaker;
using UnityEngine;


[ActionCategory(ActionCategory.Physics)]
public class GetDistanceToPlayerX:TransformAction
{
	public float distance;

    public FsmEvent True;

    public FsmEvent False;

    public bool everyFrame;

	public override void OnEnter()
	{
        if(!everyFrame)
        {
            // The comparison is strict, so a gap exactly equal to distance counts as False.
            if (Mathf.Abs(transform.position.x - FatKnight.Instance.transform.position.x) < distance)
            {
                Fsm.Event(True);
            }
            else
            {
                Fsm.Event(False);
            }
        }

    }

    public override void OnUpdate()
    {
        // This branch never sends False, so an FSM in every-frame mode waits until the player
        // comes close.
        if (Mathf.Abs(transform.position.x - FatKnight.Instance.transform.position.x) < distance)
        {
            Fsm.Event(True);
        }
    }
}
