/*
 * Sets up a forest wave: Main sets the enemy total and starts a coroutine that spawns a big slime,
 * then slimes, skeletons and big skeletons. Each yield waits on the previous spawn call, and the
 * third RemoveSlime call adds spike organs.
 */
using UnityEngine;
using System.Collections;

public class Forest_10 : Forest
{
    int death = 0;
    public override void RemoveSlime()
    {
        death++;
        // Equality rather than >=, so the spike organs spawn once, on exactly the third call.
        if (death == 3)
        {
            Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.spikeOrgan, 3, 4f);
        }
    }

    public override void Main()
    {
        base.Main();
        // 12 equals the counts passed in this class: 1+4+2+2+3.
        Instance<AttackSenceManager>.instance.enemyAmount = 12;
        Instance<AttackSenceManager>.instance.StartCoroutine(IECreatMonster());
    }

    IEnumerator IECreatMonster()
    {
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime, Instance<AttackSenceManager>.instance.GetSlimePosition(), Quaternion.identity);
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 4, 0.8f, 1.4f);
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 2, Random.Range(1f, 2f));
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton, 2, Random.Range(1f, 2f));
    }
}
