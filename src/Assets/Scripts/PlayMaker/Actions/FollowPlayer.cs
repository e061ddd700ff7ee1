using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory(ActionCategory.Physics2D)]
public class FollowPlayer : Rigidbody2DAction
{
    public float speed;

    public override void OnFixedUpdate()
    {
        if (FatKnight.Instance.transform.position.x > rigidbody2D.position.x)
        {
            // The step is speed × fixedDeltaTime, so a speed of 3 at a 0.02-second step moves 0.06
            // units.
            rigidbody2D.MovePosition(rigidbody2D.position + Vector2.right * Time.fixedDeltaTime * speed);
        }
        else if(FatKnight.Instance.transform.position.x < rigidbody2D.position.x)
        {
            rigidbody2D.MovePosition(rigidbody2D.position + Vector2.left * Time.fixedDeltaTime * speed);
        }
        else
        {
            // When the x values match exactly, the body is held in place.
            rigidbody2D.MovePosition(rigidbody2D.position);
        }
    }
}
