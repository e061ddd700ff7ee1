/*
 * Notifies the current wave spawner that a dragon was removed, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveDragon : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveDragon();
        Finish();
    }
}
