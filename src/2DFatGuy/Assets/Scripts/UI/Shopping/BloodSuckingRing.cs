/*
 * When bought, it leaves the unpurchased pool and turns on the suck system's suck flag.
 */
using UnityEngine;

public class BloodSuckingRing:Shopping
{
    public override void Effect()
    {
        base.Effect();
        Instance<AttackManager>.instance.suckSystem.suck = true;
    }
}
