using HutongGames.PlayMaker;

/// <summary>
/// moveSpeed 移动速度
/// </summary>
[ActionCategory(ActionCategory.Physics2D)]
public class LocalMove : Rigidbody2DAction
{
    public FsmFloat moveSpeed = 1;
    public override void OnFixedUpdate()
    {
        // The velocity is overwritten every step, so other forces don't accumulate while the state
        // runs.
        rigidbody2D.velocity = -rigidbody2D.transform.right * moveSpeed.Value;
    }
}
