using System;
using HutongGames.PlayMaker;
using UnityEngine;
using static BulletTemplate;

public class BeatDownBullet : BulletTemplate
{
	public override void Offest(Direction direction)
	{
		switch (direction)
		{
		case Direction.Right:
			base.playMakerFSM.SendEvent("BeatDownLeft");
			break;
		case Direction.Left:
			base.playMakerFSM.SendEvent("BeatDownRight");
			break;
		}
		UnityEngine.Object.Destroy(this);
	}
}
