/*
 * Runs a forest wave with two coroutines at once: one spawns spike organs and a cannibal flower,
 * the other spawns big and small slimes. Kill callbacks count down slimes, skeletons and the
 * flower. If all three counts reach zero before the spike-organ coroutine finishes, that coroutine
 * is stopped and the wave advances early.
 */
using UnityEngine;
using System.Collections;

public class Forest_12 : Forest
{
    bool slime;
    bool skeleton;
    bool cannibalFlower;
    bool isOver;
    /// <summary>
    /// Handle returned by StartCoroutine in Main, kept so EndWaveEarly can stop it.
    /// </summary>
    Coroutine coroutine;

    int slimeCount = 6;
    int cannibalFlowerCount = 1;
    int skeletonCount = 3;
    bool isCreat;
    private void EndWaveEarly()
    {
        // Each flag is set only once, when its count hits exactly zero, so only the callback that
        // sets the last flag gets past this check and UpdateWave runs at most once; once isOver is
        // set it never runs.
        if (!isOver && slime&&skeleton&&cannibalFlower)
        {
            Instance<AttackSenceManager>.instance.StopCoroutine(coroutine);
            Instance<AttackSenceManager>.instance.UpdateWave();
        }
    }

    public override void RemoveSlime()
    {
        slimeCount--;
        if (slimeCount == 0)
        {
            slime = true;
            EndWaveEarly();
        }
    }

    public override void RemoveLittleCannibalFlower()
    {
        cannibalFlowerCount--;
        if (cannibalFlowerCount == 0)
        {
            cannibalFlower = true;
            EndWaveEarly();
        }
    }

    public override void RemoveSkeleton()
    {
        skeletonCount--;
        if (skeletonCount == 0)
        {
            skeleton = true;
            EndWaveEarly();
        }
    }
    public override void RemoveLittleSlime()
    {
        // Only the first call spawns the three big skeletons.
        if (!isCreat)
        {
            isCreat = true;
            Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().BigSkeleton, 3, 3f);
        }
    }

    public override void Main()
    {
        base.Main();
        // 15 equals the counts passed here: 2+1+3 spikes and flower, 2+4 slimes, 3 big skeletons.
        Instance<AttackSenceManager>.instance.enemyAmount = 15;
        coroutine = Instance<AttackSenceManager>.instance.StartCoroutine(IECreatMonster());
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatSlimeMonster());
    }

    IEnumerator IECreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.spikeOrgan, 2, 4f);
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.littleCannibalFlower);
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.spikeOrgan, 3, 4f);
        isOver = true;
    }

    IEnumerator CreatSlimeMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime, 2, 2f, 3f);
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 4, 2f, 3f);
    }
}
