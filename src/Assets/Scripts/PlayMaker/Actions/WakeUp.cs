/*
 * Wakes the rigidbody on every physics step while the state is active.
 */
using HutongGames.PlayMaker;

public class WakeUp : Rigidbody2DAction
{
    public override void OnFixedUpdate()
    {
        rigidbody2D.WakeUp();
    }
}
