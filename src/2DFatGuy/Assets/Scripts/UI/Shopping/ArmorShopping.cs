/// <summary>
/// Grants armor. It skips base.Effect, so it does not remove itself from the unpurchased pool.
/// </summary>
public class ArmorShopping:Shopping
{
    public override void Effect()
    {
        FatKnight.Instance.Armor();
    }
}
