/*
 * Defines the cemetery stages, each a Spawn that sets scene 2 and then scripts its own enemy
 * schedule. Main fixes the stage's enemyAmount and starts a spawn coroutine that waits on some
 * CreatSlimes or CreatMonsters calls before making the next. The removal callbacks count deaths in
 * per-instance fields and add witches, big slimes, a ghoul, a pig or a further wave at fixed
 * thresholds. The static coroutines touch no instance state, so only the override methods depend
 * on a particular stage object.
 */
using System.Collections;
using UnityEngine;

public class Cemetery : Spawn
{
    public override void Main()
    {
        // Every stage below calls base.Main first, so scene is set to 2 before its own spawning
        // starts.
        Instance<AttackSenceManager>.instance.scene = 2;
    }
}

public class Cemetery_27 : Cemetery
{
    public override void Main()
    {
        base.Main();
        // Of the stages here, only this one calls Initialposition, and it does so before the enemy
        // count is set.
        Instance<AttackManager>.instance.Initialposition();
        Instance<AttackSenceManager>.instance.enemyAmount = 9;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }

    internal static IEnumerator CreatMonster()
    {
        // Only the yielded calls make this coroutine wait; each call that follows them is made
        // without waiting for its result.
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .slime, 4);
        Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .slime);
        // Random.Range is evaluated once per call here, so a single random spacing is passed for
        // the whole group.
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .Skeleton, 2, Random.Range(2f, 3f));
        // The integer overload of Random.Range gives 2 or 3 here, unlike the float ranges used
        // elsewhere.
        Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.damageGroundMonster, 2, Random.Range(2, 4));
    }
}

public class Cemetery_28 : Cemetery
{
    /// <summary>
    /// Counts slime removals. The second removal spawns two big slimes, and later removals change
    /// nothing because the check is for exactly 2.
    /// </summary>
    private int death;

    /// <summary>
    /// number starts at 2, and each removed skeleton while it is below 4 raises it and schedules
    /// one replacement. At most two extra skeletons come back, each 2 to 3.5 s later.
    /// </summary>
    private int number = 2;

    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 13;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }

    public override void RemoveSkeleton()
    {
        if (number < 4)
        {
            number++;
            Instance<AttackSenceManager>.instance.StartCoroutine(recreat());
        }
    }

    public override void RemoveSlime()
    {
        death++;
        if (death == 2)
            Instance<AttackSenceManager>.instance
                .CreatSlimes(Instance<AttackSenceManager>.instance
                    .GetCurrentScene().bigSlime, 2, 2f, 3f);
    }

    internal static IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .slime, 4);
        Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .slime);
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .Skeleton, 2, Random.Range(2f, 3.5f));
        Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.damageGroundMonster, 2, Random.Range(2f, 3.5f));
    }

    internal static IEnumerator recreat()
    {
        yield return new WaitForSeconds(Random.Range(2f, 3.5f));
        Object.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene()
            .Skeleton);
    }
}

public class Cemetery_29 : Cemetery
{
    private int death;

    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 11;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }

    /// <summary>
    /// base.RemoveEnemy runs first. Then the fourth removal of any kind spawns a witch at (-20, 7),
    /// turned 180 degrees about Y, mirroring the one Cemetery_30 places at (20, 7).
    /// </summary>
    public override void RemoveEnemy()
    {
        base.RemoveEnemy();
        death++;
        if (death == 4)
            Object.Instantiate(Instance<AttackSenceManager>.instance.witch, new Vector2(-20, 7),
                Quaternion.Euler(0, 180, 0));
    }

    internal static IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .slime, 4);
        // CreatSkeletons runs as its own coroutine, so the big-slime call follows without waiting
        // for the skeletons.
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatSkeletons());
        Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .bigSlime, 2, 2f, 3f);
    }

    internal static IEnumerator CreatSkeletons()
    {
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .Skeleton, 3, Random.Range(2f, 3.5f));
        Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .BigSkeleton, 1, Random.Range(2f, 3.5f));
    }
}

public class Cemetery_30 : Cemetery
{
    private int death;

    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 11;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }

    public override void RemoveEnemy()
    {
        base.RemoveEnemy();
        death++;
        // Uses the same fourth-removal threshold as Cemetery_29, but the witch appears on the
        // right with no rotation.
        if (death == 4)
            Object.Instantiate(
                Instance<AttackSenceManager>.instance.witch, new Vector2(20, 7),
                Quaternion.identity);
    }

    internal static IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .slime, 4);
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatSkeletons());
        Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .bigSlime, 2, 2f, 3f);
    }

    internal static IEnumerator CreatSkeletons()
    {
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .Skeleton, 3, Random.Range(2f, 3.5f));
        // Differs from Cemetery_29 only in spawning one damageGroundMonster instead of a
        // BigSkeleton after the three skeletons.
        Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.damageGroundMonster, 1, Random.Range(2f, 3.5f));
    }
}

public class Cemetery_31 : Cemetery
{
    private int death;

    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 14;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }

    public override void RemoveEnemy()
    {
        base.RemoveEnemy();
        death++;
        // The fourth removal starts IECreatWitch, which places a witch on each side 4 to 5 s
        // apart, the left one first.
        if (death == 4)
            Instance<AttackSenceManager>.instance.StartCoroutine(IECreatWitch());
    }

    internal static IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .slime, 4);
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatSkeletons());
        Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .bigSlime, 2, 2f, 3f);
    }

    internal static IEnumerator CreatSkeletons()
    {
        // The skeleton group and then the damageGroundMonster pair are each waited for before the
        // next call, ending with one BigSkeleton.
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .Skeleton, 3, Random.Range(2f, 3.5f));
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.damageGroundMonster, 2, Random.Range(2f, 3.5f));
        Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .BigSkeleton, 1, Random.Range(2f, 3.5f));
    }

    internal static IEnumerator IECreatWitch()
    {
        // The left witch is rotated 180 degrees about Y, as in Cemetery_29, while the right one
        // keeps the default rotation, as in Cemetery_30.
        Object.Instantiate(Instance<AttackSenceManager>.instance.witch, new Vector2(-20, 7),
            Quaternion.Euler(0, 180, 0));
        yield return new WaitForSeconds(Random.Range(4f, 5f));
        Object.Instantiate(Instance<AttackSenceManager>.instance.witch, new Vector2(20, 7),
            Quaternion.identity);
    }
}

public class Cemetery_32 : Cemetery
{
    public override void Main()
    {
        base.Main();
        // No enemies are spawned and enemyAmount is not touched; the stage only shows the
        // merchant.
        Instance<AttackSenceManager>.instance.merchant.SetActive(true);
    }
}

public class Cemetery_33 : Cemetery
{
    private int number;

    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 12;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }

    public override void RemoveSlime()
    {
        number++;
        // Only the second slime removal calls CreatGhoul with tombstoneMonster; number keeps
        // counting afterward without effect.
        if (number == 2)
            Instance<AttackSenceManager>.instance.CreatGhoul(Instance<AttackSenceManager>.instance
                .tombstoneMonster);
    }

    internal static IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .slime, 5);
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .Skeleton, 4, Random.Range(2f, 3.5f));
        Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .BigSkeleton, 2, Random.Range(2f, 4f));
    }
}

public class Cemetery_34 : Cemetery
{
    private int number;

    public override void Main()
    {
        base.Main();
        // This larger total covers the extra wave that RidePigEvent starts through IECreatMonster
        // as well as the opening schedule.
        Instance<AttackSenceManager>.instance.enemyAmount = 31;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }

    public override void RemoveSlime()
    {
        number++;
        if (number == 2)
            Object.Instantiate(Instance<AttackSenceManager>.instance.pig);
    }

    public override void RidePigEvent()
    {
        Instance<AttackSenceManager>.instance.StartCoroutine(IECreatMonster());
    }

    internal static IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .slime, 5);
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .Skeleton, 4, Random.Range(2f, 3.5f));
        Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .BigSkeleton, 1, Random.Range(2f, 4f));
    }

    /// <summary>
    /// The follow-up wave uses 0.5 to 1 s spacing instead of 2 to 4 s, so its groups arrive much
    /// faster than the opening ones.
    /// </summary>
    internal static IEnumerator IECreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .slime, 10, 0.5f, 1f);
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .slime, 3, 0.5f, 1f);
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .Skeleton, 5, Random.Range(0.5f, 1f));
        Instance<AttackSenceManager>.instance.CreatMonsters(
            Instance<AttackSenceManager>.instance.GetCurrentScene()
                .BigSkeleton, 2, Random.Range(0.5f, 1f));
    }
}
