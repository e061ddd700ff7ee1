/*
 * Schedules a cemetery wave. Main sets the enemy count, then runs CreatMonster on the
 * AttackSenceManager, which spawns slimes, big slimes, a timed pair of tombstone monsters, big
 * skeletons and skeletons in turn. RemoveSlime and RemoveTombstoneMonster each spawn one more
 * enemy, each capped by its own counter.
 */
using UnityEngine;
using System.Collections;

public class Cemetery_35 : Cemetery
{
    /// <summary>
    /// Starts at 2 and stops at 4, so RemoveSlime spawns at most two extra skeletons.
    /// </summary>
    private int number = 2;
    private int amount = 2;
    public override void Main()
    {
        base.Main();
        // The spawn counts in this file add up to 17: 4+2 slimes, 2 tombstone monsters, 2+3
        // skeletons, and up to 2 from each removal hook.
        Instance<AttackSenceManager>.instance.enemyAmount = 17;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }
    public override void RemoveSlime()
    {
        if (number < 4)
        {
            number++;
            GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton);
        }
    }

    public override void RemoveTombstoneMonster(Transform transform)
    {
        if (amount < 4)
        {
            amount++;
            // The new tombstone monster takes the removed one's position and rotation.
            GameObject.Instantiate(Instance<AttackSenceManager>.instance.tombstoneMonster, transform.position, transform.rotation);
        }
    }

    IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 4, 0.8f, 1.4f);
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime, 2, 0.8f, 1.4f);//生成两只大史莱姆
        // Started rather than yielded, so the ghoul timer runs while the skeletons spawn.
        Instance<AttackSenceManager>.instance.StartCoroutine(IECreatGhoul());//生成两只幽灵


        // Random.Range is evaluated once here, so a single value serves the whole call.
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton, 2, Random.Range(2f, 4f));//生成两只骷髅巨人
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 3, Random.Range(2f, 4f));//生成三只骷髅野蛮人
    }

    IEnumerator IECreatGhoul()
    {
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.tombstoneMonster, Instance<AttackSenceManager>.instance.ghoulPoint1, Quaternion.Euler(0f, 180f, 0f));
        yield return new WaitForSeconds(4f);
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.tombstoneMonster, Instance<AttackSenceManager>.instance.ghoulPoint2, Quaternion.identity);
    }
}
