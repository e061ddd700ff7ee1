/*
 * Main spawns five slimes, and the first RemoveSlime call adds three assassins and four skeletons;
 * 12 equals 5+3+4.
 */
using UnityEngine;

public class Mountain_17 : Mountain
{
    bool isCreat = false;
    public override void RemoveSlime()
    {
        if (!isCreat)
        {
            isCreat = true;
            // Random.Range is evaluated once per call, so a single value is passed as the
            // argument.
            Instance<AttackSenceManager>.instance.CreatAssassins(3,Random.Range(3f, 4f));
            Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 4, Random.Range(1.5f, 2.5f));
        }

    }
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 12;
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);
    }
}
