/*
 * Tells the current wave spawner to remove a little slime, then finishes.
 */
using HutongGames.PlayMaker;

public class RemoveLittleSlime : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveLittleSlime();
        Finish();
    }
}
