/*
 * Passes this transform to the current wave spawner's RemoveMasterGoblin, then finishes.
 */
using HutongGames.PlayMaker;

public class RemoveMasterGoblin : TransformAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveMasterGoblin(transform);
        Finish();
    }
}
