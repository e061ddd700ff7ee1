/// <summary>
/// When bought, it leaves the pool and sets the attack manager's doubleRide.
/// </summary>
public class DoubleRideShopping:Shopping
{
    public override void Effect()
    {
        base.Effect();
        Instance<AttackManager>.instance.doubleRide = true;
    }
}
