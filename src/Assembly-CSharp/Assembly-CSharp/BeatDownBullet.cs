/*
 * Sends the FSM the beat-down event for the side opposite the hit direction, then destroys only
 * this component and not its GameObject.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;

public class BeatDownBullet : BulletTemplate
{
	public override void Offest(Direction direction)
	{
		switch (direction)
		{
		case Direction.Right:
			playMakerFSM.SendEvent("BeatDownLeft");
			break;
		case Direction.Left:
			playMakerFSM.SendEvent("BeatDownRight");
			break;
		}
		UnityEngine.Object.Destroy(this);
	}
}
