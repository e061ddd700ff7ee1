/*
 * When bought, it leaves the unpurchased pool and turns on the attack manager's absorptionGold
 * flag.
 */
using HutongGames.PlayMaker;


public class AbsorptionGoldShopping:Shopping
{
    public override void Effect()
    {
        base.Effect();
        Instance<AttackManager>.instance.absorptionGold = true;
    }
}
