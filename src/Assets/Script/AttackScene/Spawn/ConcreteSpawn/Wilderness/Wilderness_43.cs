/*
 * Wilderness level with 11 kills: 3 slimes, 2 big slimes, 3 skeletons, 1 big skeleton and 2
 * ghouls. Skeletons and ghouls run in their own coroutines, so the main sequence keeps going while
 * they spawn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 野外地图43
/// </summary>
public class Wilderness_43 : Wilderness
{
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.enemyAmount = 11;
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }

    private static IEnumerator CreatEnemy()
    {
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 3, 0.8f, 1.4f);       //生成3个小史莱姆，间隔 0.8~1.4 秒
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().bigSlime, 1, 0.8f, 1.4f);    //生成1个大史莱姆，间隔 0.8~1.4 秒

        // Started as a separate coroutine, so the next big slime does not wait for the skeletons.
        AttackSenceManager.instance.StartCoroutine(CreatSkeletons());     //生成3个小怪和1个大骨骼
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().bigSlime, 1, 0.8f, 1.4f);   //生成1个大史莱姆，间隔 0.8~1.4 秒
        AttackSenceManager.instance.StartCoroutine(CreatGhouls());    //生成2个食尸鬼
    }

    private static IEnumerator CreatSkeletons()
    {
        yield return AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 3, Random.Range(1, 2));    //生成3个小怪：间隔1秒
        // The int range 2 to 4 gives 2 or 3 seconds.
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().BigSkeleton, 1, Random.Range(2, 4));     //生成1个大骨骼 间隔2-3秒
    }

    private static IEnumerator CreatGhouls()
    {
        // The first ghoul is turned 180 degrees at point 1; the second follows 3 or 4 seconds
        // later at point 2.
        GameObject.Instantiate(AttackSenceManager.instance.ghoul, AttackSenceManager.instance.ghoulPoint1, Quaternion.Euler(0, 180, 0));
        yield return new WaitForSeconds(Random.Range(3, 5));
        GameObject.Instantiate(AttackSenceManager.instance.ghoul, AttackSenceManager.instance.ghoulPoint2, Quaternion.identity);
    }
}
