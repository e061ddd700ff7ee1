/*
 * Runs a two-stage cemetery wave. The first stage spawns slimes, ground monsters and a big
 * skeleton. The second slime removal spawns a pig, and RidePigEvent then starts a larger second
 * stage. The count of 31 matches 10 first-stage spawns, the pig and 20 second-stage spawns.
 */
using UnityEngine;
using System.Collections;

public class Cemetery_37 : Cemetery
{
    private int number=0;
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 31;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }

    public override void RemoveSlime()
    {
        // number keeps climbing past 2, so the pig is created once, on the second slime removal.
        number++;
        if (number == 2)
        {
            GameObject.Instantiate(Instance<AttackSenceManager>.instance.pig);
        }
    }

    public override void RidePigEvent()
    {
        // Each call starts a fresh run of the second stage.
        Instance<AttackSenceManager>.instance.StartCoroutine(IECreatMonster());
    }

    IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);
        // Random.Range(1, 3) uses the int overload, so it yields 1 or 2.
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.damageGroundMonster, 4, Random.Range(1, 3));
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton);
    }

    IEnumerator IECreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 10, 0.5f, 1f);
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 3, 0.5f, 1f);

        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.damageGroundMonster, 5, Random.Range(3f, 4f));
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton, 2, Random.Range(0.5f, 1f));
    }
}
