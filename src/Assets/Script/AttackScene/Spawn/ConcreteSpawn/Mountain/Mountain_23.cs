/*
 * Mountain level with 12 kills: 2 big skeletons, 2 assassins and 5 skeletons from the coroutine,
 * plus two big skeletons from the first two skeleton kills and one assassin from the first
 * assassin kill.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 野外地图23
/// </summary>
public class Mountain_23 : Mountain
{
    private bool isCreat;
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.enemyAmount = 12;
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }

    /// <summary>
    /// Starts at 1, so the check below passes exactly twice.
    /// </summary>
    private int number = 1;
    public override void RemoveSkeleton()
    {
        if (number < 3)
        {
            number++;
            GameObject.Instantiate(AttackSenceManager.instance.GetCurrentScene().BigSkeleton);
        }
    }

    public override void RemoveAssassin()
    {
        if (!isCreat)
        {
            isCreat = true;
            AttackSenceManager.instance.CreatAssassin();
        }
    }

    private static IEnumerator CreatEnemy()
    {
        // Random.Range(1, 2) on ints is always 1.
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().BigSkeleton, 2, Random.Range(1, 2));  //生成2个大骨骼，间隔1秒
        AttackSenceManager.instance.CreatAssassin();        //创建1个暗杀者
        // The second assassin comes two seconds after the first.
        yield return new WaitForSeconds(2);
        AttackSenceManager.instance.CreatAssassin();        //创建1个暗杀者
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 5, Random.Range(1, 2));         //生成5个小怪：间隔1秒
    }
}
