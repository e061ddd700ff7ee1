/*
 * Mountain level with 13 kills: 5 slimes and 3 assassins from the start, then 5 skeletons started
 * by the first slime kill.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 野外地图24
/// </summary>
public class Mountain_24 : Mountain
{
    private bool isCreat;
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.enemyAmount = 13;
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }
    public override void RemoveSlime()
    {
        if (!isCreat)
        {
            isCreat = true;
            // This coroutine runs on AttackManager, not on AttackSenceManager like the others
            // here.
            AttackManager.instance.StartCoroutine(CreatSkeletons());
        }
    }

    private static IEnumerator CreatEnemy()
    {
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);         //生成5个小史莱姆，间隔 0.8~1.4 秒
        AttackSenceManager.instance.CreatAssassins(3, 1);          //创建3个暗杀者 延迟1秒
    }

    private static IEnumerator CreatSkeletons()
    {
        // Four skeletons 2 seconds apart are awaited, then a fifth is added with no delay.
        yield return AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 4, Random.Range(2, 3));          //生成4个小怪：间隔2秒
        GameObject.Instantiate(AttackSenceManager.instance.GetCurrentScene().Skeleton);
    }
}
