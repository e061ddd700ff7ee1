/*
 * Notifies the current wave spawner that an enemy was removed, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveEnemy : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveEnemy();
        Finish();
    }
}
