/*
 * Asks the current wave spawner to open a box at this action's transform.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class OpenBox : TransformAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().OpenBox(transform);
        Finish();
    }
}
