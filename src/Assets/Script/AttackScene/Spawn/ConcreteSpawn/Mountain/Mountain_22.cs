/*
 * Mountain level where master goblins and assassins come back after dying, up to fixed caps. The
 * 11 kills are 2 starting goblins, 4 goblin respawns, 2 starting assassins and 3 replacement
 * assassins.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 野外地图22
/// </summary>
public class Mountain_22 : Mountain
{
    /// <summary>
    /// Counts goblins spawned so far; starting at 2, each respawn adds one until it reaches 6.
    /// </summary>
    int number = 2;
    int amount = 2;
    public override void RemoveMasterGoblin(Transform transform)
    {
        if (number < 6)
        {
            number++;
            // The respawn appears 3 seconds later at the dead goblin's position and rotation; the
            // position is passed as a Vector2, so its z value is dropped.
            AttackSenceManager.instance.StartCoroutine(CreatGoblinLater(transform.position, transform.rotation));
        }
    }

    private static IEnumerator CreatGoblinLater(Vector2 pos, Quaternion quaternion)
    {
        yield return new WaitForSeconds(3);
        GameObject.Instantiate(AttackSenceManager.instance.masterGoblin, pos, quaternion);
    }
    public override void RemoveAssassin()
    {
        if (amount < 5)
        {
            amount++;
            AttackSenceManager.instance.StartCoroutine(CreatAssassinLater());
        }
    }

    private static IEnumerator CreatAssassinLater()
    {
        // The int range excludes 2, so the delay is always 1 second.
        yield return new WaitForSeconds(Random.Range(1, 2));
        AttackSenceManager.instance.CreatAssassin();
    }
    public override void Main()
    {
        base.Main();
        AttackSenceManager.instance.enemyAmount = 11;
        AttackSenceManager.instance.StartCoroutine(CreatEnemy());
    }

    private static IEnumerator CreatEnemy()
    {
        GameObject.Instantiate(AttackSenceManager.instance.masterGoblin, AttackSenceManager.instance.gobinPoint1, Quaternion.Euler(0, 180, 0));

        AttackSenceManager.instance.CreatAssassins(2, 1);      //创建2个暗杀者

        yield return new WaitForSeconds(3);
        GameObject.Instantiate(AttackSenceManager.instance.masterGoblin, AttackSenceManager.instance.gobinPoint2, Quaternion.identity);
    }
}
