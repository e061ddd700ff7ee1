/*
 * Forwards to the scene manager's game-over handling, then finishes immediately.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class GameOver : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GameOver();
        Finish();
    }
}
