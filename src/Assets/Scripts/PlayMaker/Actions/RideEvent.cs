/*
 * Calls the current wave spawner's RidePigEvent, then finishes immediately.
 */
using HutongGames.PlayMaker;

public class RideEvent : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RidePigEvent();
        Finish();
    }
}
