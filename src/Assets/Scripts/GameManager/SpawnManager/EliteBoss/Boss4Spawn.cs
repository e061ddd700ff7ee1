/*
 * Adds skeleton waves to the boss stage. After the base warning and boss spawn start, one batch of
 * three skeletons is spawned a second apart, and each time all three are reported removed, another
 * batch follows.
 */
using System.Collections;
using UnityEngine;

public class Boss4Spawn : BossSpawn
{
    private int number;

    public Boss4Spawn(int sence, GameObject boss, int enemy) : base(sence, boss, enemy)
    {
    }

    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatSkeletons());
    }

    /// <summary>
    ///     创建骷髅
    /// </summary>
    private IEnumerator CreatSkeletons()
    {
        // enemyAmount grows by 3 for each batch before spawning, and number resets to track this
        // batch, so three RemoveSkeleton calls bring it back to 0.
        Instance<AttackSenceManager>.instance.enemyAmount += 3;
        number = 3;
        for (var i = 0; i < 3; i++)
        {
            yield return new WaitForSeconds(1);

            var enemy =
                Object.Instantiate(
                        Instance<AttackSenceManager>.instance.sceneSpawnps[0].Skeleton)
                    .GetComponent<Enemy>();
            enemy.playMakerFSM.FsmVariables.GetFsmFloat("probability").Value = 1;
        }
    }

    public override void RemoveSkeleton()
    {
        number--;
        if (number == 0) Instance<AttackSenceManager>.instance.StartCoroutine(CreatSkeletons());
    }
}
