/*
 * Tells the current wave spawner to remove a skeleton, then finishes.
 */
using HutongGames.PlayMaker;

public class RemoveSkeleton : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveSkeleton();
        Finish();
    }
}
