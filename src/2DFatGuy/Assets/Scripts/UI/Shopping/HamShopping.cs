/// <summary>
/// Heals the player by 80, skipping base, so it is never removed from the pool.
/// </summary>
public class HamShopping:Shopping
{
    public override void Effect()
    {
        FatKnight.Instance.Heal(80);
    }
}
