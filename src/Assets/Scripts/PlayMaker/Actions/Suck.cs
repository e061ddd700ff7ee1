/*
 * Calls the suck system's Suck with this object's position, then finishes.
 */
using HutongGames.PlayMaker;

public class Suck : TransformAction
{
    public override void OnEnter()
    {
        Instance<AttackManager>.instance.suckSystem.Suck(transform.position);
        Finish();
    }
}
