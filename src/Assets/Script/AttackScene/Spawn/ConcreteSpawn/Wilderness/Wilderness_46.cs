/*
 * Wilderness level with 13 kills: 5 slimes, 4 skeletons and 2 fat giant B from the coroutine, plus
 * 2 wild cannibals started by the second slime kill.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 野外地图46
/// </summary>
public class Wilderness_46 : Wilderness
{
    private int death;
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.enemyAmount = 13;
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }
    public override void RemoveSlime()
    {
        death++;
        // Only the kill that makes the count exactly 2 starts the cannibals.
        if (death == 2)
        {
            AttackSenceManager.instance.StartCoroutine(CreatCannibals());
        }
    }

    private static IEnumerator CreatEnemy()
    {
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 3, 1f, 2f);    //生成3个小史莱姆，间隔 1~2 秒

        // Not awaited, so the next slimes start at once; the int range always gives 2.
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 4, Random.Range(2, 3));       //立即生成 4 个小骨骼，间隔 2 秒
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 2, 1f, 2f);       //生成2个小史莱姆，间隔 1~2 秒

        AttackSenceManager.instance.CreatFat(AttackSenceManager.instance.fatGiantB);
        // The int range excludes 7, so the giants are 4 to 6 seconds apart.
        yield return new WaitForSeconds(Random.Range(4, 7));
        AttackSenceManager.instance.CreatFat(AttackSenceManager.instance.fatGiantB);
    }
    private static IEnumerator CreatCannibals()
    {
        GameObject.Instantiate(AttackSenceManager.instance.wildCannibals);

        // There are 3 or 4 seconds between the two cannibals.
        yield return new WaitForSeconds(Random.Range(3, 5));

        GameObject.Instantiate(AttackSenceManager.instance.wildCannibals);
    }
}
