/*
 * Runs one battle stage through the AttackSenceManager instance, setting the enemy total to 15 and
 * starting a spawn sequence on that manager. The sequence creates skeletons, then two type A fat
 * giants 2 or 3 seconds apart, then one ghoul at each ghoul point 3 or 4 seconds apart. Ghoul and
 * type A fat giant removals spawn replacements until their counters reach 4, and the first type A
 * removal also spawns two cannibals.
 */
using System.Collections;
using UnityEngine;

public class Wilderness_48 : Wilderness
{
    /// <summary>
    /// Starts at 2, so RemoveGhoul spawns at most two replacement ghouls (2→3, 3→4).
    /// </summary>
    int number = 2;
    int FatGiant = 2;
    private bool isCreatFlower;

    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 15;
        Instance<AttackSenceManager>.instance.StartCoroutine(MainCoroutine());
    }

    IEnumerator MainCoroutine()
    {
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 5, Random.Range(1, 3));
        // Yielding the started coroutine holds the ghouls back until both fat giants have been
        // created.
        yield return Instance<AttackSenceManager>.instance.StartCoroutine(FatGiantCoroutine());
        Object.Instantiate(Instance<AttackSenceManager>.instance.ghoul, Instance<AttackSenceManager>.instance.ghoulPoint1, Quaternion.Euler(0, 180, 0));
        // The integer Random.Range excludes its maximum, so this waits 3 or 4 seconds.
        yield return new WaitForSeconds(Random.Range(3, 5));
        Object.Instantiate(Instance<AttackSenceManager>.instance.ghoul, Instance<AttackSenceManager>.instance.ghoulPoint2, Quaternion.identity);
    }

    IEnumerator FatGiantCoroutine()
    {
        for (int i = 0; i < 2; i++)
        {
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
            yield return new WaitForSeconds(Random.Range(2, 4));
        }
    }

    public override void RemoveGhoul(Transform transform)
    {
        if (number < 4)
        {
            number++;
            Instance<AttackSenceManager>.instance.StartCoroutine(GhoulCoroutine(transform.position, transform.rotation));
        }
    }

    /// <summary>
    /// The position comes in as a Vector2, so the replacement ghoul spawns at z = 0 two seconds
    /// after the removal, using the rotation the removed one had.
    /// </summary>
    IEnumerator GhoulCoroutine(Vector2 position, Quaternion rotation)
    {
        yield return new WaitForSeconds(2);
        Object.Instantiate(Instance<AttackSenceManager>.instance.ghoul, position, rotation);
    }

    public override void RemoveFatGiantA()
    {
        // Starts at 2, so at most two replacement type A giants are created, one per removal.
        if (FatGiant < 4)
        {
            FatGiant++;
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        }
        // The flag limits the pair of cannibals to the first type A removal.
        if (!isCreatFlower)
        {
            isCreatFlower = true;
            Instance<AttackSenceManager>.instance.StartCoroutine(FlowerCoroutine());
        }
    }

    IEnumerator FlowerCoroutine()
    {
        Object.Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
        yield return new WaitForSeconds(Random.Range(4, 7));
        Object.Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
    }
}
