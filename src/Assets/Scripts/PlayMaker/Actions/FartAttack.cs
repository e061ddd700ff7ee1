/*
 * Deals 30 damage to each enemy found by a 1x1 box cast one unit downward, pushing the enemy away
 * from this object's side.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory(ActionCategory.Physics2D)]
public class FartAttack : TransformAction
{
    public override void OnEnter()
    {
        // The mask 1 << 8 limits hits to layer 8; a hit also needs the Enemy tag and an Enemy
        // component.
        var hits = Physics2D.BoxCastAll(transform.position, Vector2.one, 0, Vector2.down, 1, 1 << 8);
        foreach (var hit in hits)
            if (hit.collider.CompareTag("Enemy"))
            {
                var enemy = hit.collider.GetComponent<Enemy>();
                if (enemy != null)
                {
                    // An enemy to the left of this object is pushed Left; otherwise it is pushed
                    // Right.
                    if (transform.position.x > enemy.transform.position.x)
                    {
                        enemy.GetDamage(30, Direction.Left);
                    }
                    else
                    {
                        enemy.GetDamage(30, Direction.Right);
                    }
                }
            }
    }
}
