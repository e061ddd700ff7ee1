/*
 * Notifies the current wave spawner that a FatGiantB was removed, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveFatGiantB : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveFatGiantB();
        Finish();
    }
}
