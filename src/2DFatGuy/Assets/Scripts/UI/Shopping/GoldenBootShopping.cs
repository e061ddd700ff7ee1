/*
 * When bought, it leaves the pool, sets the attack manager's immuneTrap flag and enables the
 * player's immuneTrap component.
 */
using UnityEngine;

public class GoldenBootShopping:Shopping
    {
        public override void Effect()
        {
            base.Effect();
            Instance<AttackManager>.instance.immuneTrap = true;
            FatKnight.Instance.immuneTrap.enabled = true;
        }
    }
