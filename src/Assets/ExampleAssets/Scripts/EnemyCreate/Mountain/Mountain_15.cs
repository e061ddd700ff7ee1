/*
 * Mountain level: two skeletons start, and a separate coroutine spawns five slimes and then a
 * goblin. A big skeleton appears after a random 2 to 4 seconds, and the first slime removal adds
 * two big slimes.
 */
using UnityEngine;
using System.Collections;

public class Mountain_15 : Mountain
{
    /// <summary>
    /// One-shot guard, so later slime removals spawn no more big slimes.
    /// </summary>
    bool isCreat = false;
    public override void RemoveSlime()
    {
        if (!isCreat)
        {
            isCreat = true;
            Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime, 2, 3, 5);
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
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 2, 2);
        // Started separately so the slime-then-goblin sequence does not delay the big skeleton
        // timer.
        Instance<AttackSenceManager>.instance.StartCoroutine(IECreatGoblin());
        // The float overload includes both ends, so the wait can be anywhere from 2 to 4 seconds.
        yield return new WaitForSeconds(Random.Range(2f, 4f));
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton);
    }

    IEnumerator IECreatGoblin()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);
        Instance<AttackSenceManager>.instance.CreatGoblin();
    }
}
