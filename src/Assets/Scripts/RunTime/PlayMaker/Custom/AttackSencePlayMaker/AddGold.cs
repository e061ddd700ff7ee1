/*
 * Adds the configured gold amount, one by default, through the attack manager's gold system.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class AddGold : FsmStateAction
{
    public int amount = 1;

    public override void OnEnter()
    {
        Instance<AttackManager>.instance.goldSystem.AddGold(amount);
        Finish();
    }
}
