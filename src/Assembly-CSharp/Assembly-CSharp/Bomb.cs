/*
 * Blast forwards a "Destory" event to the assigned PlayMaker state machine.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class Bomb : MonoBehaviour
{
	public PlayMakerFSM playMakerFSM;

	public void Blast()
	{
		playMakerFSM.SendEvent("Destory");
	}
}
