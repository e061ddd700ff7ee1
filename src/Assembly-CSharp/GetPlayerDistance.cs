/*
 * Every frame, sends the event while the full 2D distance to the player is below distance. It
 * never finishes on its own.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory(ActionCategory.Physics)]
public class GetPlayerDistance :TransformAction
{
	public float distance;

    public FsmEvent fsmEvent;

    public override void OnUpdate()
    {
        var dis = Vector2.Distance(FatKnight.Instance.transform.position, transform.position);

        if(dis < distance)
        {
            Fsm.Event(fsmEvent);
        }
    }
}
