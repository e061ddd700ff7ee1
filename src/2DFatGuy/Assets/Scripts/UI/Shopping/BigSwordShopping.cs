/*
 * When bought, it leaves the pool and rewrites three variables on the player's FSM: attack
 * distance 2, attack trigger "Claymore", and ATk 15. These are absolute values, so buying it again
 * changes nothing.
 */
using UnityEngine;
using HutongGames.PlayMaker;


public class BigSwordShopping :Shopping
    {
        public override void Effect()
        {
            base.Effect();
            // The variable names must match the player FSM exactly; a name that does not match has
            // no effect on the player.
            FatKnight.Instance.playMakerFSM.FsmVariables.GetFsmFloat("attackDistance").Value = 2;
            FatKnight.Instance.playMakerFSM.FsmVariables.GetFsmString("attackTrigger").Value = "Claymore";
            FatKnight.Instance.playMakerFSM.FsmVariables.GetFsmFloat("ATk").Value = 15;
        }
    }
