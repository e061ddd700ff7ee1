/*
 * Notifies the current wave spawner that a big skeleton was removed, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveBigSkeleton : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveBigSkeleton();
        Finish();
    }
}
