/*
 * Wilderness level with 9 kills: 4 slimes, 3 skeletons and 1 more slime from the coroutine, plus a
 * fat giant A that the second slime kill spawns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 野外地图40
/// </summary>
public class Wilderness_40 : Wilderness
{
    int number;

    /// <summary>
    /// 准备
    /// </summary>
    public override void Main()
    {
        base.Main();
        AttackManager.instance.Initialposition();
        AttackSenceManager.instance.enemyAmount = 9;
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }

    public override void RemoveSlime()
    {
        number++;
        // The equality makes the giant spawn once, on exactly the second slime kill.
        if (number == 2)
        {
            AttackSenceManager.instance.CreatFat(AttackSenceManager.instance.fatGiantA);
        }
    }

    private static IEnumerator CreatEnemy()
    {
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 4, 1f, 2f);       //生成4个小史莱姆，间隔 1~2 秒

        // Not awaited, so the last slime call follows at once; the int range always gives 1.
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 3, Random.Range(1, 2));        //立即生成 3 个小骨骼，间隔 1 秒
        AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 1, 1f, 2f);     //生成1个小史莱姆，间隔 1~2 秒
    }
}
