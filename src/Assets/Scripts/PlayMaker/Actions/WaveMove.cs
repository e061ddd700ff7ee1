using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory(ActionCategory.Physics2D)]
public class WaveMove : Rigidbody2DAction
{
    public float min;
    public float max;
    public float speed;
    public float trans;

    private Vector2 target;
    private Vector2 dir;
    public bool isRandom;
    public override void OnEnter()
    {
        base.OnEnter();
        ChangeTarget();
    }
    private void ChangeTarget()
    {
        // The new target is set relative to the current position, so each leg advances trans
        // units.
        target = rigidbody2D.position - (Vector2)rigidbody2D.transform.right * trans;

        if (isRandom)                                                          //确定方向
        {
            target.y = Random.Range(min, max);
        }
        else
        {
            // When y equals min exactly, the target becomes max, and the reverse. Otherwise a coin
            // flip picks one, since the integer Random.Range(0, 2) returns 0 or 1.
            if (target.y == min)
            {
                target.y = max;
            }
            else if (target.y == max)
            {
                target.y = min;
            }
            else
            {
                if (Random.Range(0, 2) == 0)
                {
                    target.y = max;
                }
                else
                {
                    target.y = min;
                }
            }
        }
        // The direction is fixed per leg, so the speed along the diagonal stays constant.
        dir = (target - rigidbody2D.position).normalized;
    }
    public override void OnFixedUpdate()
    {
        // Only the y distance is checked, so the leg ends at the target height wherever x is.
        if (Mathf.Abs(rigidbody2D.position.y - target.y) > 0.1f)
        {
            rigidbody2D.MovePosition(rigidbody2D.position + dir * Time.fixedDeltaTime * speed);
        }
        else
        {
            ChangeTarget();
        }
    }
}
