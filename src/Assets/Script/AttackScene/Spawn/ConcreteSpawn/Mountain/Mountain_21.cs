/*
 * Mountain level with a dragon: Main sets 13 kills, which equals the 12 enemies of the delayed
 * wave plus the dragon spawned at once. Killing the dragon raises the count by 22, the size of the
 * wave that RidePigEvent starts (15 + 3 + 2 + 2), so the count reaches zero only after that wave
 * is killed as well.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 野外地图21
/// </summary>
public class Mountain_21 : Mountain
{
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.enemyAmount = 13;
        GameObject.Instantiate(AttackSenceManager.instance.fieryDragon);
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }

    public override void RemoveDragon()
    {
        AttackSenceManager.instance.enemyAmount += 22;
    }

    public override void RidePigEvent()
    {
        AttackSenceManager.instance.StartCoroutine(CreatPigEnemy());
    }

    private static IEnumerator CreatEnemy()
    {
        // The first enemies appear six seconds after the dragon.
        yield return new WaitForSeconds(6);
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);         //生成5个小史莱姆，间隔 0.8~1.4 秒
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().bigSlime, 1, 0.8f, 1.4f);//生成1个大史莱姆，间隔 0.8~1.4 秒

        // Random.Range(2, 3) on ints is always 2.
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 5, Random.Range(2, 3));          //生成5个小怪：间隔2秒
        AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().bigSlime, 1, 0.8f, 1.4f);      //生成1个大史莱姆，间隔0.8-1.4秒
    }

    //野外地图上接猪
    private static IEnumerator CreatPigEnemy()
    {
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 15, 0.5f, 1f);    //生成15个小史莱姆 间隔0.5~1秒
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().bigSlime, 3, 0.5f, 1f);  //生成3个大史莱姆 间隔0.5~1秒
        yield return AttackSenceManager.instance.CreatAssassins(2, Random.Range(0.5f, 1f));        //暗杀者 2个 0.5-1秒
        // The float range is drawn once here, so both big skeletons share one interval between 0.5
        // and 1 second.
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().BigSkeleton, 2, Random.Range(0.5f, 1f)); //生成2个大骨骼 0.5-1秒
    }
}
