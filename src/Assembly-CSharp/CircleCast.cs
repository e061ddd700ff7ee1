/*
 * Performs a melee hit. A 2x2 box is swept behind the owner's facing, and every Enemy it touches
 * either takes ATK damage or, if it is avoiding injury, gets its avoid-injury reaction instead.
 * The sound plays once for each enemy that is damaged.
 */
using HutongGames.PlayMaker;
using UnityEngine;
using DarkTonic.MasterAudio;

[ActionCategory(ActionCategory.Physics)]
public class CircleCast:TransformAction
{
    public FsmFloat ATK;

    public FsmFloat distance;

    public override void OnEnter()
    {
        // The box is centred 0.7 units below the owner in local space and swept along
        // -transform.right for distance units, with no rotation.
        RaycastHit2D[] raycastHit2Ds = Physics2D.BoxCastAll(transform.TransformPoint(new Vector3(0, -0.7f)), Vector2.one * 2, 0, -transform.right, distance.Value);
        foreach (var item in raycastHit2Ds)
        {
            var enemy = item.collider.GetComponent<Enemy>();
            if (enemy != null)
            {
                // Enemies that avoid injury take no damage and no sound plays for them.
                if(enemy.avoidInjury)
                {
                    enemy.AvoidInjuryState();
                    continue;
                }

                MasterAudio.PlaySoundAndForget("主角剑击中目标瞬间");
                // Only a y-angle of exactly 0 counts as facing left; any other y-angle, such as
                // 180, sends Direction.Right.
                if (transform.rotation.eulerAngles.y == 0)
                {
                    
                    enemy.GetDamage(ATK.Value, Direction.Left);
                }
                else
                {
                    enemy.GetDamage(ATK.Value, Direction.Right);
                }
            }
        }
        Finish();
    }

}
