/*
 * Forest level: Main starts five slimes directly and runs a coroutine of three skeletons followed
 * by a big skeleton at (20, 20). The third slime removal starts two spike organs. 5+3+1+2 gives
 * 11.
 */
using UnityEngine;
using System.Collections;

public class Forest_8 : Forest
{
    int death = 0;
    public override void RemoveSlime()
    {
        death++;
        // death only increases, so the spike organs are created once.
        if (death == 3)
        {
            Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.spikeOrgan, 2, 4f);
        }
    }
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 11;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());        
        // Runs alongside CreatMonster, not after it, since neither is awaited here.
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);
    }

    IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 3, Random.Range(1.2f, 2f));
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton, new Vector2(20, 20), Quaternion.identity);
    }
}
