/*
 * Forwards to the scene manager's restart handling, then finishes immediately.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class GameRestart : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GameRestart();
        Finish();
    }
}
