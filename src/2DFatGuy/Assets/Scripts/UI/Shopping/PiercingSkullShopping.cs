/*
 * When bought, it leaves the unpurchased pool and sets the attack manager's penetrate flag.
 */
using UnityEngine;

public class PiercingSkullShopping:Shopping
{
    public override void Effect()
    {
        base.Effect();
        Instance<AttackManager>.instance.penetrate = true;
    }
}
