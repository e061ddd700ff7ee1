/*
 * Runs a battle stage with 16 enemies: it waits on the skeleton spawn call, then creates big
 * skeletons, two type B fat giants 2 or 3 seconds apart, and finally two cannibals 4 to 6 seconds
 * apart. Removals keep the stage topped up: each type B fat giant removal creates another until
 * the counter reaches 4, and each little cannibal flower removal instantiates a cannibal until its
 * counter reaches 5.
 */
using System.Collections;
using UnityEngine;

public class Wilderness_49 : Wilderness
{
    int FatGiant = 2;
    int CannibalFlower = 2;

    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 16;
        Instance<AttackSenceManager>.instance.StartCoroutine(MainCoroutine());
    }

    IEnumerator MainCoroutine()
    {
        // The coroutine pauses on this call's result before the big skeletons are created; the
        // next call is not waited on.
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 2, Random.Range(1, 3));
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton, 5, Random.Range(1, 3));
        // Waiting here holds the cannibals back until both fat giants are created.
        yield return Instance<AttackSenceManager>.instance.StartCoroutine(FatGiantCoroutine());
        Instance<AttackSenceManager>.instance.StartCoroutine(FlowerCoroutine());
    }

    IEnumerator FlowerCoroutine()
    {
        Object.Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
        // The integer Random.Range excludes 7, so the gap is 4, 5 or 6 seconds.
        yield return new WaitForSeconds(Random.Range(4, 7));
        Object.Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
    }

    IEnumerator FatGiantCoroutine()
    {
        for (int i = 0; i < 2; i++)
        {
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
            yield return new WaitForSeconds(Random.Range(2, 4));
        }
    }
    
    public override void RemoveFatGiantB()
    {
        if (FatGiant < 4)
        {
            FatGiant++;
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
        }
    }

    public override void RemoveLittleCannibalFlower()
    {
        // Starting at 2, at most three replacement cannibals are created (2→3→4→5).
        if (CannibalFlower < 5)
        {
            CannibalFlower++;
            Object.Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
        }
    }
}
