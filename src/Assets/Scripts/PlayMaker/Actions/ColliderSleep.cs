/*
 * Keeps the rigidbody asleep by calling Sleep on entry and on every physics step.
 */
using HutongGames.PlayMaker;

public class ColliderSleep : Rigidbody2DAction
{
    public override void OnEnter()
    {
        rigidbody2D.Sleep();
    }
    public override void OnFixedUpdate()
    {
        rigidbody2D.Sleep();
    }
}
