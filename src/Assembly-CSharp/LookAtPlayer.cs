/*
 * Turns the owner to face the player: y 0 when the owner is right of the player, otherwise 180,
 * including equal x.
 */
using HutongGames.PlayMaker;
using UnityEngine;

	[ActionCategory(ActionCategory.Physics)]
	public class LookAtPlayer:TransformAction
	{
		public override void OnEnter()
		{
        transform.rotation = Quaternion.Euler(0, transform.position.x > FatKnight.Instance.transform.position.x ? 0 : 180, 0);

        Finish();
		}
	}
