/*
 * Deals ATK damage to each Enemy that enters the owner's 2D trigger while the state is active. The
 * knockback direction is chosen by which side of the owner the enemy is on.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class WindAttack:TransformAction
{
    public FsmFloat ATK;

    public override void Awake()
    {
        // base.Awake caches the transform used below, so it has to run.
        base.Awake();
        Fsm.HandleTriggerEnter2D = true;
    }

    public override void DoTriggerEnter2D(Collider2D other)
    {
        Enemy enemy = other.GetComponent<Enemy>();
        if(enemy!=null)
        {
            // An enemy strictly left of the owner is hit with Direction.Left; an enemy at the same
            // x or to the right gets Direction.Right.
            if(enemy.transform.position.x < transform.position.x)
            {
                enemy.GetDamage(ATK.Value, Direction.Left);
                return;
            }

            enemy.GetDamage(ATK.Value, Direction.Right);
            
        }
    }
}
