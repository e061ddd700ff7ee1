/// <summary>
/// When bought, it leaves the pool and sets the attack manager's resurrection flag.
/// </summary>
public class ResurrectionShopping:Shopping
{
    public override void Effect()
    {
        base.Effect();
        Instance<AttackManager>.instance.resurrection = true;
    }
}
