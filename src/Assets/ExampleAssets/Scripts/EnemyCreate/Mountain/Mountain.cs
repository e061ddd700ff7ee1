/*
 * Base for mountain levels; Main records scene index 1 on AttackSenceManager.
 */
using UnityEngine;

public class Mountain : Spawn
{
    public override void Main()
    {
        Instance<AttackSenceManager>.instance.scene = 1;
    }
}
