/*
 * Forest level: a slime and a flower at once, then four slimes, a skeleton and two more skeletons,
 * then a big skeleton after another 2 seconds. These add up to the count of 10.
 */
using UnityEngine;
using System.Collections;

public class Forest_7 : Forest
{
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 10;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());

    }

    IEnumerator CreatMonster()
    {
        // Both objects here are created in the first frame, before any wait.
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, Instance<AttackSenceManager>.instance.GetSlimePosition(), Quaternion.identity);
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.littleCannibalFlower);
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 4, 0.8f, 1.4f);
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton);
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 2, Random.Range(1.2f, 2f));
        // A fixed pause that starts once the skeleton call's returned value has finished.
        yield return new WaitForSeconds(2f);
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton);

    }

}
