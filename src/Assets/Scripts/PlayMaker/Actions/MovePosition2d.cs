using HutongGames.PlayMaker;
using UnityEngine;

/// <summary>
/// 位置移动
/// </summary>
[ActionCategory(ActionCategory.Physics2D)]
public class MovePosition2d : Rigidbody2DAction
{
    [RequiredField]
    public FsmFloat moveSpeed;
    public override void OnFixedUpdate()
    {
        // The body is stepped from the Transform position rather than rigidbody2D.position.
        rigidbody2D.MovePosition(rigidbody2D.transform.position - rigidbody2D.transform.right * moveSpeed.Value * Time.fixedDeltaTime);
    }
}
