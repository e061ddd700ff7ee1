/*
 * Mountain level with 19 kills: 4 master goblins, 4 big slimes, 2 big skeletons, 6 slimes and 3
 * skeletons. Main spawns the first goblin pair at once; big-slime and big-skeleton kills spawn
 * replacements up to their caps, and a second goblin pair appears once two goblins and two big
 * skeletons have died.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 野外地图25
/// </summary>
public class Mountain_25 : Mountain
{
    /// <summary>
    /// Starts at 1 for the first big slime, so three replacements are allowed.
    /// </summary>
    private int bigSlimeCount = 1;
    private int Goblin;//获得哥布林个数
    /// <summary>
    /// Starts at 1, so only the first big skeleton kill spawns a replacement.
    /// </summary>
    private int BigSkeleton = 1;
    private int BigSkeletonDeath;

    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.enemyAmount = 19;
        CreatGoblin();
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }

    public override void RemoveBigSlime()
    {
        if (bigSlimeCount < 4)
        {
            bigSlimeCount++;
            GameObject.Instantiate(AttackSenceManager.instance.GetCurrentScene().bigSlime, AttackSenceManager.instance.GetSlimePosition(), Quaternion.identity);
        }
    }

    public override void RemoveMasterGoblin(Transform transform)
    {
        Goblin++;
        AfterCreatGoblin();
    }

    public override void RemoveBigSkeleton()
    {
        if (BigSkeleton < 2)//保证一个大骨骼
        {
            BigSkeleton++;
            GameObject.Instantiate(AttackSenceManager.instance.GetCurrentScene().BigSkeleton);
        }
        BigSkeletonDeath++;
        AfterCreatGoblin();
    }

    /// <summary>
    /// 击杀两个哥布林和两个大骨骼后创建哥布林
    /// </summary>
    private void AfterCreatGoblin()
    {
        // Both kill handlers call this check, so the order of kills does not matter; the exact
        // equality fires it once, when the later of the two counters reaches 2.
        if ((Goblin == 2) && (BigSkeletonDeath == 2))
        {
            CreatGoblin();
        }
    }

    private void CreatGoblin()
    {
        GameObject.Instantiate(AttackSenceManager.instance.masterGoblin, AttackSenceManager.instance.gobinPoint1, Quaternion.Euler(0, 180, 0));

        GameObject.Instantiate(AttackSenceManager.instance.masterGoblin, AttackSenceManager.instance.gobinPoint2, Quaternion.identity);
    }

    private static IEnumerator CreatEnemy()
    {
        yield return new WaitForSeconds(Random.Range(2f, 4f));
        AttackSenceManager.instance.CreatSlime(AttackSenceManager.instance.GetCurrentScene().bigSlime);

        //生成1个大骨骼
        GameObject.Instantiate(AttackSenceManager.instance.GetCurrentScene().BigSkeleton);
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 6, 2, 4);         //生成6个小史莱姆，间隔 2-4 秒
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 3, Random.Range(2f, 4f));         //生成3个小怪：间隔2-4秒

    }
}
