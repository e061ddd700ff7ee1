/*
 * Notifies the current wave spawner that gold was removed, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveGold : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveGold();
        Finish();
    }
}
