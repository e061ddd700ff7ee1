/*
 * Mountain level: five slimes and then an assassin, with four skeletons started on the first
 * RemoveLittleSlime call.
 */
using UnityEngine;
using System.Collections;

public class Mountain_16 : Mountain
{
    /// <summary>
    /// Set on the first little-slime removal, so later removals start no more skeletons.
    /// </summary>
    bool isCreat = false;
    public override void RemoveLittleSlime()
    {
        if (!isCreat)
        {
            isCreat = true;
            Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 4, 2f);
        }
    }
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 10;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }

    IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);
        Instance<AttackSenceManager>.instance.CreatAssassin();
    }
}
