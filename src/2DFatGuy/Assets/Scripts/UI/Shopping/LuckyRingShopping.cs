/// <summary>
/// When bought, it leaves the pool and sets the gold system's BFB flag.
/// </summary>
public class LuckyRingShopping:Shopping
{
    public override void Effect()
    {
        base.Effect();
        Instance<AttackManager>.instance.goldSystem.BFB = true;
    }
}
