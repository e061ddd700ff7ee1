/*
 * Runs a cemetery wave that mixes slimes, big skeletons, two witches and ground monsters. Each
 * RemoveSkeleton call spawns a big skeleton until its counter reaches 5. The counts total 16: 2
 * slimes, 4 big slimes, 3 scheduled big skeletons, 2 witches, 3 ground monsters and 2 from the
 * hook.
 */
using UnityEngine;
using System.Collections;

public class Cemetery_38 : Cemetery
{
    /// <summary>
    /// Starts at 3, so the hook spawns at most two extra big skeletons.
    /// </summary>
    private int amoun = 3;
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 16;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }
    public override void RemoveSkeleton()
    {
        if (amoun < 5)
        {
            amoun++;
            GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton);
        }
    }

    IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 2, 1, 2);
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton, 1, Random.Range(2f, 4f));

        // Not yielded, so the big slimes overlap the next big skeleton call.
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime, 4, 2f, 4f);


        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton, 2, Random.Range(2f, 4f));//生成两只骷髅巨人
        Instance<AttackSenceManager>.instance.StartCoroutine(IECreatWitch());


        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.damageGroundMonster, 3, Random.Range(3f, 4f));
    }

    IEnumerator IECreatWitch()
    {
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.witch, new Vector2(-20, 7), Quaternion.Euler(0f, 180f, 0f));
        // With the int Random.Range, the second witch follows after 2 or 3 seconds.
        yield return new WaitForSeconds(Random.Range(2, 4));
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.witch, new Vector2(20, 7), Quaternion.identity);
    }
}
