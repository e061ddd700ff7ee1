/*
 * Passes this transform to the current wave spawner's RemoveTombstoneMonster, then finishes
 * immediately.
 */
using HutongGames.PlayMaker;

public class RemoveTombstoneMonster : TransformAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveTombstoneMonster(transform);
        Finish();
    }
}
