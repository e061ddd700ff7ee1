/*
 * First mountain level: resets positions, spawns five slimes and then a goblin, and adds two big
 * slimes on the first slime removal.
 */
using UnityEngine;
using System.Collections;

public class Mountain_14 : Mountain
{
    /// <summary>
    /// Guards RemoveSlime so the big slime pair spawns only once, however many slimes are removed.
    /// </summary>
    bool isCreat=false;
    public override void RemoveSlime()
    {
        if (!isCreat)
        {
            isCreat = true;
            Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime, 2, 3, 5);
        }        
    }

    public override void Main()
    {
        base.Main();
        Instance<AttackManager>.instance.Initialposition();
        Instance<AttackSenceManager>.instance.enemyAmount = 8;
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatMonster());
    }
    IEnumerator CreatMonster()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime, 5, 0.8f, 1.4f);
        Instance<AttackSenceManager>.instance.CreatGoblin();
    }
}
