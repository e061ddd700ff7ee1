/*
 * Raises the scene's enemy count by one, then finishes immediately.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class AddEnemy : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.enemyAmount += 1;
        Finish();
    }
}
