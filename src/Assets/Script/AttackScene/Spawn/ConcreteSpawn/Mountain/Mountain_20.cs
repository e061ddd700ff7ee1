/*
 * Mountain level with 11 kills: a spawn coroutine sends slimes and skeletons, the second slime
 * kill brings one assassin, and the first assassin kill schedules one more after a random 2 to 4
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 野外地图20
/// </summary>
public class Mountain_20 : Mountain
{
    private int death;
    private bool isCreat;
    public override void RemoveSlime()
    {
        death++;
        if (death == 2)
        {
            AttackSenceManager.instance.CreatAssassin();
        }
    }

    public override void RemoveAssassin()
    {
        // isCreat limits the delayed assassin to one, whichever assassin dies first.
        if (!isCreat)
        {
            isCreat = true;
            AttackSenceManager.instance.StartCoroutine(CreatAssassinLater());
        }
    }
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.enemyAmount = 11;
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }
    private static IEnumerator CreatAssassinLater()
    {
        yield return new WaitForSeconds(Random.Range(2f, 4f));
        AttackSenceManager.instance.CreatAssassin();
    }

    private static IEnumerator CreatEnemy()
    {
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);      //生成5个小史莱姆，间隔 0.8~1.4 秒
        // Random.Range with two ints excludes the upper bound, so this interval is always 2.
        yield return AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 3, Random.Range(2, 3));    //生成3个小怪：间隔2秒
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().BigSkeleton, 1, Random.Range(2, 3));   //生成大骨骼，间隔2秒
    }

}
