using HutongGames.PlayMaker;

[ActionCategory(ActionCategory.Physics2D)]
public class Move : Rigidbody2DAction
{
    //direction 方向
    public FsmVector2 direction;
    //moveSpeed 移动速度
    public FsmFloat moveSpeed = 1;
    public override void OnFixedUpdate()
    {
        // direction is not normalized, so its length scales the speed. For example, (3, 4) at
        // speed 2 gives magnitude 10.
        rigidbody2D.velocity = direction.Value * moveSpeed.Value;
    }
}
