/*
 * First forest level: resets positions through AttackManager, sets 5 enemies, then spawns four
 * slimes followed by one skeleton, which matches that count.
 */
using UnityEngine;
using System.Collections;

public class Forest_1 : Forest
{
    public override void Main()
    {
        base.Main();
        Instance<AttackManager>.instance.Initialposition();
        Instance<AttackSenceManager>.instance.enemyAmount = 5;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());

    }

    IEnumerator CreatMonster()
    {
        // The skeleton only appears once the value this call returns has finished.
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 4, 0.8f, 1.4f);
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton);          
    }

}
