/*
 * Wilderness level with 10 kills, spawned in order: 3 slimes, a big slime, 4 skeletons, another
 * big slime and one ghoul.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 野外地图42
/// </summary>
public class Wilderness_42 : Wilderness
{
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.enemyAmount = 10;
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }

    private static IEnumerator CreatEnemy()
    {
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 3, 1f, 2f);      //生成3个小史莱姆，间隔 1~2 秒
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().bigSlime, 1, 1f, 2f);      //生成1个大史莱姆，间隔 1~2 秒
        // This call is not awaited, so the next big slime starts without waiting for the
        // skeletons; its int interval is always 1.
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 4, Random.Range(1, 2));     //生成4个小怪：间隔1秒
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().bigSlime, 1, 1f, 2f);      //生成1个大史莱姆，间隔 1~2 秒
        // Runs once the second big slime batch completes.
        AttackSenceManager.instance.CreatGhoul(AttackSenceManager.instance.ghoul);         //创建食尸鬼
    }
}
