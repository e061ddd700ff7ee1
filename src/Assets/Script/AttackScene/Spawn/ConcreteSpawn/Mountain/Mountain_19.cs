/*
 * Runs the shared mountain setup, then turns on the merchant object.
 */
using UnityEngine;
/// <summary>
/// 野外地图19
/// </summary>
public class Mountain_19 : Mountain
{
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.merchant.SetActive(true);
    }

}
