/*
 * When AttackManager's rebound flag is set, turns back bullets caught by a 2x2 box cast from just
 * below this object, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class ReboundAttack : TransformAction
{
    public override void OnEnter()
    {
        if (Instance<AttackManager>.instance.rebound)
        {
            // The cast starts 0.7 units down in local space and sweeps 2 units along
            // -transform.right on all layers.
            Vector2 point = transform.TransformPoint(new Vector3(0, -0.7f));
            var hits = Physics2D.BoxCastAll(point, Vector2.one * 2, 0, -transform.right, 2);
            foreach (var hit in hits)
            {
                var bullet = hit.collider.GetComponent<BulletTemplate>();
                if (bullet != null)
                {
                    // Only bullets on the cast side are turned: those left of this object at y
                    // rotation 0, or right of it at 180. Any other angle turns none.
                    if (transform.rotation.eulerAngles.y == 0 && transform.position.x > bullet.transform.position.x
                       || transform.rotation.eulerAngles.y == 180 && transform.position.x < bullet.transform.position.x)
                    {
                        bullet.Turn();
                    }
                }
            }
        }
        Finish();
    }

}
