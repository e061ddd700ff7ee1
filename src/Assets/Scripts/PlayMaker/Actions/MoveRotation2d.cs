using HutongGames.PlayMaker;
using UnityEngine;

/// <summary>
/// 角度相对移动,不能直接设置角度   
/// </summary>
[ActionCategory(ActionCategory.Physics2D)]
public class MoveRotation2d : Rigidbody2DAction
{
    public FsmFloat speed;
    public override void OnFixedUpdate()
    {
        //物体自转已经被冻结，这里手动移动刚体让其转起来
        rigidbody2D.MoveRotation(rigidbody2D.rotation + speed.Value * Time.fixedDeltaTime);
    }
    public override void OnExit()
    {
        // Resetting on exit means the next state starts unrotated.
        rigidbody2D.MoveRotation(0f);
    }
}
