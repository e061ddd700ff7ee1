/*
 * Base for wilderness levels; Main only sets the manager's scene index to 3.
 */
using UnityEngine;


/// <summary>
/// 野外地图
/// </summary>
public class Wilderness : Spawn
{
    public override void Main()
    {
        AttackSenceManager.instance.scene = 3;
    }

}
