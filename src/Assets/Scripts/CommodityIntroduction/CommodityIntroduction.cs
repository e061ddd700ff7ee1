/*
 * Singleton panel that shows a commodity's localized name and description terms and its price. Set
 * fills the localized fields and the price. SetNull blanks two separate shop text fields and the
 * price, and leaves the localized terms as they are.
 */
using I2.Loc;
using TMPro;
using UnityEngine;

public class CommodityIntroduction : Instance<CommodityIntroduction>
{
    public Localize commodityName;

    public Localize commodityDes;

    public TextMeshProUGUI price;

    public TextMeshProUGUI Shopname;

    public TextMeshProUGUI ShopDes;

    public void Set(string commodityName, string commodityDes, int price)
    {
        this.commodityName.SetTerm(commodityName);
        this.commodityDes.SetTerm(commodityDes);
        this.price.text = price.ToString();
    }

    public void SetNull()
    {
        Shopname.text = "";
        ShopDes.text = "";
        price.text = "";
    }

    protected override void Awake()
    {
        // Only assigns the shared instance, so other code can reach this panel.
        instance = this;
    }
}
