/*
 * Base for forest levels; Main records scene index 0 on AttackSenceManager.
 */
using UnityEngine;

public class Forest : Spawn
{
    public override void Main()
    {
        Instance<AttackSenceManager>.instance.scene = 0;
    }
}
