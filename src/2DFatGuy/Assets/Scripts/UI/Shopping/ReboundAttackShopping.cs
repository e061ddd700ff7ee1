/*
 * When bought, it leaves the unpurchased pool and sets the attack manager's rebound flag.
 */
using UnityEngine;

public class ReboundAttackShopping:Shopping
{
    public override void Effect()
    {
        base.Effect();
        Instance<AttackManager>.instance.rebound = true;
    }
}
