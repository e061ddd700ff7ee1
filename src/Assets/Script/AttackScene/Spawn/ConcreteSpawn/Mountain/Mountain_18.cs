/*
 * Sets up one mountain level: Main sets the kill count to 14 and starts a spawn coroutine, while
 * three kill handlers add extra enemies. Each handler keeps its own guard in this instance, so a
 * first big-slime kill, a second skeleton kill and a first master-goblin kill each spawn one more
 * enemy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 野外地图18
/// </summary>
public class Mountain_18 : Mountain
{
    private bool isCreat;
    private int death;
    private bool isCreatGoblin;//是否创建哥布林

    public override void RemoveBigSlime()
    {
        if (!isCreat)
        {
            isCreat = true;
            GameObject.Instantiate(AttackSenceManager.instance.masterGoblin, AttackSenceManager.instance.gobinPoint1, Quaternion.Euler(0, 180, 0));

        }
    }

    public override void RemoveSkeleton()
    {
        // Only the kill that makes the count exactly 2 spawns the big skeleton; later kills pass
        // the check with no effect.
        death++;
        if (death == 2)
        {
            GameObject.Instantiate(AttackSenceManager.instance.GetCurrentScene().BigSkeleton);
        }
    }

    public override void RemoveMasterGoblin(Transform transform)
    {
        if (!isCreatGoblin)
        {
            isCreatGoblin = true;
            GameObject.Instantiate(AttackSenceManager.instance.masterGoblin, AttackSenceManager.instance.gobinPoint2, Quaternion.identity);
        }
    }
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.enemyAmount = 14;
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }

    private static IEnumerator CreatEnemy()
    {
        // Only this batch is awaited before the next two calls are made.
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);     //生成5个小史莱姆，间隔 0.8~1.4 秒
        AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().bigSlime, 2, 0.8f, 1.4f);           //生成2个大史莱姆，间隔 0.8~1.4 秒
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 4, Random.Range(1.5f, 2.5f));         //生成4个小怪：间隔1.5-2.5秒
    }

}
