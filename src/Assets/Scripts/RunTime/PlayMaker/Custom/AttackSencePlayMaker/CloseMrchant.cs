/*
 * Tells the current wave spawner to close the merchant, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class CloseMrchant : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().ClosemMrchant();
        Finish();
    }
}
