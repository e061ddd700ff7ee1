/*
 * Forest level with no enemies: it sets the scene index and activates the merchant object.
 */
using UnityEngine;

public class Forest_6 : Forest
{
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.merchant.SetActive(true);
    }
}
