/*
 * Passes this transform to the spawner's ghoul removal hook, so a respawn can reuse its position.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveGhoul : TransformAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveGhoul(transform);
        Finish();
    }
}
