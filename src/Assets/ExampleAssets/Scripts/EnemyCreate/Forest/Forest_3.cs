/*
 * Forest level of two slimes, a little cannibal flower, then three more slimes; 2+1+3 gives the
 * count of 6.
 */
using UnityEngine;
using System.Collections;

public class Forest_3 : Forest
{
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 6;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }
    IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 2, 0.8f, 1.4f);
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.littleCannibalFlower);
        // Not yielded, so the coroutine ends as soon as this call returns.
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 3, 0.8f, 1.4f);
        
    }
}
