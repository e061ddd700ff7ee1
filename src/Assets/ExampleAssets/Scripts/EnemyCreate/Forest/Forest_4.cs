/*
 * Forest level: one slime at GetSlimePosition, then two skeletons, then three slimes. A little
 * cannibal flower is added once, on the fourth slime removal, so 1+2+3+1 gives 7.
 */
using UnityEngine;
using System.Collections;

public class Forest_4 : Forest
{
    int number = 0;
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 7;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }

    public override void RemoveSlime()
    {
        // The counter only grows, so the == 4 check passes on exactly one call.
        number++;
        if (number == 4)
        {
            GameObject.Instantiate(Instance<AttackSenceManager>.instance.littleCannibalFlower);
        }
    }

    IEnumerator CreatMonster()
    {
        // Placed at the point GetSlimePosition returns, with no rotation.
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, Instance<AttackSenceManager>.instance.GetSlimePosition(), Quaternion.identity);
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 2, 1.5f);
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 3, 0.8f, 1.4f);
    }
}
