/*
 * Tells the current wave spawner to remove a slime, then finishes.
 */
using HutongGames.PlayMaker;

public class RemoveSlime : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveSlime();
        Finish();
    }
}
