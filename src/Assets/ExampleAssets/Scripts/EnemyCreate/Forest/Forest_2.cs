/*
 * Forest level of four slimes, then one big slime and two skeletons started together; 4+1+2 gives
 * the enemy count of 7.
 */
using UnityEngine;
using System.Collections;

public class Forest_2 : Forest
{
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 7;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }
    IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 4, 0.8f, 1.4f);
        // These two calls are not yielded, so both start in the same frame.
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime, 1, 0.8f, 1.4f);
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 2, 1f);
        
    }
}
