/*
 * Notifies the current wave spawner that a big slime was removed, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveBigSlime : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveBigSlime();
        Finish();
    }
}
