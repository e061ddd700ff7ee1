/// <summary>
/// When bought, it leaves the pool and sets the attack manager's supply flag.
/// </summary>
public class FoodSupplyShopping:Shopping
{
    public override void Effect()
    {
        base.Effect();
        Instance<AttackManager>.instance.supply = true;
    }
}
