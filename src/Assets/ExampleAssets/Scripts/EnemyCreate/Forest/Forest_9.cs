/*
 * Forest level driven by the pig. Five slimes come first, the fifth slime removal spawns a pig,
 * and RidePigEvent starts a fast wave of slimes, skeletons, a big skeleton and big slimes. The
 * count of 27 is 5 slimes, the pig and 21 wave spawns.
 */
using UnityEngine;
using System.Collections;

public class Forest_9 : Forest
{
    int death = 0;
    public override void RemoveSlime()
    {
        death++;
        if (death == 5)
        {
            GameObject.Instantiate(Instance<AttackSenceManager>.instance.pig);
        }
    }
    public override void Main()
    {
        // No base.Main call here, so this level does not set scene to 0.
        Instance<AttackSenceManager>.instance.enemyAmount = 27;
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);
    }

    public override void RidePigEvent()
    {
        Instance<AttackSenceManager>.instance.StartCoroutine(IECreatMonster());
    }

    IEnumerator IECreatMonster()
    {
        // The 0.3–0.8 range is tighter than the 0.8–1.4 range used in Main.
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 6, 0.3f, 0.8f);
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton, new Vector2(20, 20), Quaternion.identity);
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 2, 1f);
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 9, 0.3f, 0.8f);
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime, 3, 0.3f, 0.8f);
    }
}
