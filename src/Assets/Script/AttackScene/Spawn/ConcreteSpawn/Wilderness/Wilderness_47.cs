/*
 * Runs a level whose second stage is triggered by kills. An opening coroutine spawns slimes,
 * skeletons and one of each fat giant, and the overridden fat-giant removal hooks respawn each
 * giant type once. A shared death counter makes the second fat-giant kill of either type summon
 * the fiery dragon and start a further wave.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 野外地图47
/// </summary>
public class Wilderness_47 : Wilderness
{
    bool isSpawnA;
    bool isSpawnB;
    /// <summary>
    /// Counts fat-giant kills of both types, and the dragon spawns only when this reaches exactly
    /// 2.
    /// </summary>
    int death;
    public override void Main()
    {
        base.Main();
        // 28 is the 3+4+1 opening spawns, the 2 opening giants, 2 one-time respawns, the dragon,
        // and the 8 slimes, 5 big slimes and 2 giants of the dragon wave.
        AttackSenceManager.instance.enemyAmount = 28;
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }

    public override void RemoveFatGiantA()
    {
        CreatDragon();
        // The flag limits this respawn to the first kill of a fat giant A.
        if (!isSpawnA)
        {
            isSpawnA = true;
            AttackSenceManager.instance.CreatFat(AttackSenceManager.instance.fatGiantA);
        }
    }

    public override void RemoveFatGiantB()
    {
        CreatDragon();
        if (!isSpawnB)
        {
            isSpawnB = true;
            AttackSenceManager.instance.CreatFat(AttackSenceManager.instance.fatGiantB);
        }
    }

    private void CreatDragon()
    {
        death++;
        if (death == 2)
        {
            GameObject.Instantiate(AttackSenceManager.instance.fieryDragon);
            AttackSenceManager.instance.StartCoroutine(CreatDragonWave());
        }
    }

    private static IEnumerator CreatEnemy()
    {
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 3, 1, 2f);
        AttackSenceManager.instance.CreatMonsters(AttackSenceManager.instance.GetCurrentScene().Skeleton, 4, Random.Range(2, 3));
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 1, 1, 2f);
        AttackSenceManager.instance.CreatFat(AttackSenceManager.instance.fatGiantA);
        AttackSenceManager.instance.CreatFat(AttackSenceManager.instance.fatGiantB);
    }

    private static IEnumerator CreatDragonWave()
    {
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().slime, 8, 1f, 3f);
        yield return AttackSenceManager.instance.CreatSlimes(AttackSenceManager.instance.GetCurrentScene().bigSlime, 5, 1f, 3f);
        AttackSenceManager.instance.CreatFat(AttackSenceManager.instance.fatGiantA);

        // Integer range, so the second giant follows after 1 or 2 seconds.
        yield return new WaitForSeconds(Random.Range(1, 3));

        AttackSenceManager.instance.CreatFat(AttackSenceManager.instance.fatGiantB);
    }
}
