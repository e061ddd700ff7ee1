using HutongGames.PlayMaker;
using UnityEngine;
/// <summary>
/// 2DMove 2D平面内指定移动
/// </summary>
[ActionCategory(ActionCategory.Physics2D)]
public class MoveToPosition2d : Rigidbody2DAction
{
    public FsmFloat x;
    public FsmFloat y;
    public float speed;
    public FsmEvent fsmEvent;
    private Vector2 target;
    public override void OnEnter()
    {
        // Any axis whose variable is set to None keeps the body's current coordinate at entry.
        target = rigidbody2D.transform.position;
        if (!x.IsNone)
        {
            target.x = x.Value;
        }
        if (!y.IsNone)
        {
            target.y = y.Value;
        }
    }
    public override void OnFixedUpdate()
    {
        // MoveTowards never overshoots, so the body lands exactly on target. fsmEvent then fires
        // on every later physics step until the state changes.
        if (rigidbody2D.position != target)
        {
            rigidbody2D.MovePosition(Vector2.MoveTowards(rigidbody2D.position, target, speed * Time.fixedDeltaTime));
        }
        else
        {
            Fsm.Event(fsmEvent);
        }
    }
}
