/*
 * Forest level: three skeletons start while three slimes spawn. Then come two little cannibal
 * flowers, 3 to 5 seconds apart, and two more slimes. 3+3+2+2 gives 10.
 */
using UnityEngine;
using System.Collections;

public class Forest_5 : Forest
{
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 10;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }
    IEnumerator CreatMonster()
    {
        // Not yielded, so the skeletons are already on their way while the slime call is awaited.
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene().Skeleton, 3, Random.Range(1.2f, 2f));
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 3, 0.8f, 1.4f);
        // This coroutine runs on AttackManager rather than AttackSenceManager, so it stops if that
        // object is deactivated or destroyed.
        Instance<AttackManager>.instance.StartCoroutine(IECreatLittleCannibalFlower());
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 2, 0.8f, 1.4f);
        
    }
    IEnumerator IECreatLittleCannibalFlower()
    {
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.littleCannibalFlower);
        yield return new WaitForSeconds(Random.Range(3f, 5f));
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.littleCannibalFlower);
    }
}
