/*
 * Notifies the current wave spawner that an assassin was removed, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveAssassin : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveAssassin();
        Finish();
    }
}
