/*
 * Asks the gold system to spawn gold with amount 1 at the owner, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory(ActionCategory.Physics)]
public class SpawnGold:TransformAction
{
    public override void OnEnter()
    {
        Instance<AttackManager>.instance.goldSystem.SpawnGold(1, transform);
        Finish();
    }
}
