/// <summary>
/// Registers itself as the shared selection box when it wakes.
/// </summary>
public class ShopSelectBox:Instance<ShopSelectBox>
{
    protected override void Awake()
    {
        Instance<ShopSelectBox>.instance = this;
    }
}
