/*
 * Wilderness level with 11 kills: 4 slimes, 4 skeletons and 1 slime from the coroutine, plus two
 * fat giant A started by the second slime kill.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///野外地图41
/// </summary>
public class Wilderness_41 : Wilderness
{
    int number;
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.enemyAmount = 11;
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }

    public override void RemoveSlime()
    {
        number++;
        // Only the second slime kill starts the giants; no later kill does.
        if (number == 2)
        {
            AttackSenceManager.instance.StartCoroutine(CreatFatGiants());
        }
    }

    private static IEnumerator CreatEnemy()
    {
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 4, 1f, 2f);        //生成4个小史莱姆，间隔 1~2 秒

        // Not awaited, and Random.Range(1, 2) on ints is always 1.
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 4, Random.Range(1, 2));        //立即生成 4 个小骨骼，间隔 1 秒
        AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 1, 1f, 2f);      //生成1个小史莱姆，间隔 1~2 秒
    }
    private static IEnumerator CreatFatGiants()
    {
        AttackSenceManager.instance.CreatFat(AttackSenceManager.instance.fatGiantA);
        // The int range gives 3 or 4 seconds between the two giants.
        yield return new WaitForSeconds(Random.Range(3, 5));
        AttackSenceManager.instance.CreatFat(AttackSenceManager.instance.fatGiantA);
    }
}
