/*
 * Notifies the current wave spawner that a FatGiantA was removed, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveFatGiantA : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveFatGiantA();
        Finish();
    }
}
