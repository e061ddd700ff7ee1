/*
 * Walks the owner toward the player at speed units per second. Once within 1 unit it sends the
 * event each frame instead of moving.
 */
using HutongGames.PlayMaker;
using UnityEngine;

	[ActionCategory(ActionCategory.Physics)]
	public class MoveToPlayer:TransformAction
	{
		public float speed;

        public FsmEvent fsmEvent;

		public override void OnUpdate()
		{
			if(Vector2.Distance(transform.position,FatKnight.Instance.transform.position)>1)
			{
				// Assigning a Vector2 to position sets z to 0.
				transform.position=Vector2.MoveTowards(transform.position,FatKnight.Instance.transform.position,Time.deltaTime*speed);
			}
            else
			{
				Fsm.Event(fsmEvent);
			}
		}
	}
