/*
 * Moves the owner to a world position and to a rotation given as Euler degrees, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;


public class SetPositionAndRotation : TransformAction
	{
		public Vector3 position;

        public Vector3 rotation;

        public override void OnEnter()
		{			
			transform.SetPositionAndRotation(position, Quaternion.Euler(rotation));
			Finish();
		}
	}
