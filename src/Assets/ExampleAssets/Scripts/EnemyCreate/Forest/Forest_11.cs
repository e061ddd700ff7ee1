/*
 * Forest level that spawns two little cannibal flowers, three big skeletons and three skeletons.
 * Each RemoveLittleCannibalFlower call adds a new flower until three extra flowers have come. The
 * total of 11 is the 8 scheduled enemies plus the 3 replacements.
 */
using UnityEngine;
using System.Collections;

public class Forest_11 : Forest
{
    /// <summary>
    /// Counts flowers created, starting with the two from CreatMonster, so the cap of 5 allows
    /// three replacements.
    /// </summary>
    int cannibalFlowerAmount = 2;
    public override void RemoveLittleCannibalFlower()
    {
        if (cannibalFlowerAmount < 5)
        {
            GameObject.Instantiate(Instance<AttackSenceManager>.instance.littleCannibalFlower);
            cannibalFlowerAmount++;
        }
    }
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 11;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }

    IEnumerator CreatMonster()
    {      
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.littleCannibalFlower);
        yield return new WaitForSeconds(Random.Range(1.2f, 2f));
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.littleCannibalFlower);
        // A fixed 3-second value is passed here, while the skeleton call below gets a random one.
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton, 3, 3f);
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 3, Random.Range(2f, 3.5f));
        
        
    }
}
