/*
 * Scripts one wilderness stage. Main sets the stage's enemy total to 21 and runs the spawn
 * sequence on the scene manager, whose coroutines host every timed step. Spawns come as slimes, a
 * cannibal flower, skeletons, big slimes and two ghouls, then a second coroutine adds four fat
 * giants. The removal hooks, called when flowers or ghouls die, respawn them only a limited number
 * of times.
 */
using System.Collections;
using UnityEngine;

public class Wilderness_51 : Wilderness
{
    /// <summary>
    /// Counts the flowers spawned. It starts at 1 for the one from MainCoroutine, and removals
    /// respawn a flower only while it is below 3, so at most two more appear.
    /// </summary>
    int cannibalFlowerAmount = 1;
    /// <summary>
    /// Counts the ghouls. It starts at 2 for the two spawned up front; the first two removals each
    /// respawn one, and any later removal does nothing.
    /// </summary>
    int number = 2;

    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 21;
        Instance<AttackSenceManager>.instance.StartCoroutine(MainCoroutine());
    }

    IEnumerator MainCoroutine()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 3, 1, 2);
        Object.Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 1, 1, 2);
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton, 3, Random.Range(2, 3));
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime, 3, 1, 2);
        Object.Instantiate(Instance<AttackSenceManager>.instance.ghoul, Instance<AttackSenceManager>.instance.ghoulPoint1, Quaternion.Euler(0, 180, 0));
        // Integer Random.Range excludes its maximum, so each wait is 3 or 4 seconds.
        yield return new WaitForSeconds(Random.Range(3, 5));
        Object.Instantiate(Instance<AttackSenceManager>.instance.ghoul, Instance<AttackSenceManager>.instance.ghoulPoint2, Quaternion.identity);
        Instance<AttackSenceManager>.instance.StartCoroutine(FatGiantCoroutine());
    }

    IEnumerator FatGiantCoroutine()
    {
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        yield return new WaitForSeconds(Random.Range(3, 5));
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        yield return new WaitForSeconds(Random.Range(3, 5));
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
        yield return new WaitForSeconds(Random.Range(3, 5));
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
    }

    public override void RemoveLittleCannibalFlower()
    {
        if (cannibalFlowerAmount < 3)
        {
            cannibalFlowerAmount++;
            Object.Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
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

    IEnumerator GhoulCoroutine(Vector2 position, Quaternion rotation)
    {
        // The replacement ghoul appears two seconds later where the removed one stood, facing the
        // same way.
        yield return new WaitForSeconds(2);
        Object.Instantiate(Instance<AttackSenceManager>.instance.ghoul, position, rotation);
    }
}
