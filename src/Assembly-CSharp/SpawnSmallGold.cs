/*
 * Asks the gold system to spawn small gold with amount 0.5 at the owner, then finishes.
 */
using HutongGames.PlayMaker;

[ActionCategory(ActionCategory.Physics)]
public class SpawnSmallGold:TransformAction
{
    public override void OnEnter()
    {
        Instance<AttackManager>.instance.goldSystem.SpawnSmallGold(0.5f, transform);
        Finish();
    }
}
