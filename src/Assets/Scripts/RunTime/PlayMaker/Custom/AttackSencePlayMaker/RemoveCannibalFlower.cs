/*
 * Calls the wave spawner's flower removal hook; in Wilderness_51 that hook can respawn a flower.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveCannibalFlower : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveLittleCannibalFlower();
        Finish();
    }
}
