/*
 * Runs a 30-enemy battle stage: slimes, skeletons and more slimes, then one fat giant of each
 * type. Removing a fat giant of either type counts toward a dragon, and each type also gets a
 * single replacement. When the second fat giant removal happens, a fiery dragon appears and a
 * further wave starts: small and big slimes, both fat giant types, then two cannibals.
 */
using System.Collections;
using UnityEngine;

public class Wilderness_50 : Wilderness
{
    /// <summary>
    /// Counts fat giant removals of both types together; only the exact value 2 triggers the
    /// dragon, so it appears once.
    /// </summary>
    int death = 0;
    bool isSpawnA = false;
    bool isSpawnB = false;

    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 30;
        Instance<AttackSenceManager>.instance.StartCoroutine(SpawnCoroutine());
    }

    IEnumerator SpawnCoroutine()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 3, 1, 2);
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 4, Random.Range(2, 3));
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 1, 1, 2);
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
    }

    public override void RemoveFatGiantA()
    {
        CreatDragon();
        // isSpawnA and isSpawnB each allow one replacement, so at most four fat giants come from
        // the opening spawn and these respawns.
        if (!isSpawnA)
        {
            isSpawnA = true;
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        }
    }

    public override void RemoveFatGiantB()
    {
        CreatDragon();
        if (!isSpawnB)
        {
            isSpawnB = true;
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
        }
    }

    void CreatDragon()
    {
        death++;
        // Example: A removed (death 1, A replaced), then B removed (death 2) spawns the dragon;
        // later removals push the count past 2 and add nothing here.
        if (death == 2)
        {
            Object.Instantiate(Instance<AttackSenceManager>.instance.fieryDragon);
            Instance<AttackSenceManager>.instance.StartCoroutine(DragonWaveCoroutine());
        }
    }

    IEnumerator DragonWaveCoroutine()
    {
        // Each slime call is yielded, so the big slimes wait on the small slime call and the fat
        // giants wait on both.
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 8, 1, 3);
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime, 5, 1, 3);
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        yield return new WaitForSeconds(Random.Range(1, 3));
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
        // The cannibals are started rather than yielded, so this coroutine ends right away.
        Instance<AttackSenceManager>.instance.StartCoroutine(FlowerCoroutine());
    }

    IEnumerator FlowerCoroutine()
    {
        Object.Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
        yield return new WaitForSeconds(Random.Range(4, 7));
        Object.Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
    }
}
