/*
 * Runs the wilderness setup, then turns on the merchant object.
 */
using UnityEngine;

/// <summary>
/// 野外地图45
/// </summary>
public class Wilderness_45 : Wilderness
{
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.merchant.SetActive(true);
    }

}
