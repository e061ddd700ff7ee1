/*
 * Runs a cemetery wave of four witches on a timer alongside two slime batches and a group of
 * ground monsters. The enemy count of 19 matches 4 witches, 5+6 slimes and 4 ground monsters.
 */
using UnityEngine;
using System.Collections;

public class Cemetery_36 : Cemetery
{
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 19;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }
    IEnumerator CreatMonster()
    {
        // Started without waiting, so the witches arrive while the slime batches spawn.
        Instance<AttackSenceManager>.instance.StartCoroutine(IECreatWitch());
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.damageGroundMonster, 4, Random.Range(3f, 4f));
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 6, 0.8f, 1.4f);
    }
    IEnumerator IECreatWitch()
    {
        // Witches alternate sides: at x=-20 they are turned 180 degrees about Y, and at x=20 they
        // have no rotation.
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.witch, new Vector2(-20, 7), Quaternion.Euler(0f, 180f, 0f));
        // The int overload of Random.Range excludes its upper bound, so each pause is 4 or 5
        // seconds.
        yield return new WaitForSeconds(Random.Range(4, 6));
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.witch, new Vector2(20, 7), Quaternion.identity);
        yield return new WaitForSeconds(Random.Range(4, 6));
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.witch, new Vector2(-20, 7), Quaternion.Euler(0f, 180f, 0f));
        yield return new WaitForSeconds(Random.Range(4, 6));
        GameObject.Instantiate(Instance<AttackSenceManager>.instance.witch, new Vector2(20, 7), Quaternion.identity);
    }

}
