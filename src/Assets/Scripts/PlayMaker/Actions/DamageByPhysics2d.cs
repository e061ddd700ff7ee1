using HutongGames.PlayMaker;
using UnityEngine;

public class DamageByPhysics2d : TransformAction
{
    [RequiredField]
    public FsmFloat ATK;
    public FsmEvent fsmEvent;
    public override void Awake()
    {
        base.Awake();
        // Without this flag PlayMaker would not route trigger-enter callbacks to DoTriggerEnter2D.
        Fsm.HandleTriggerEnter2D = true;
    }
    public override void DoTriggerEnter2D(Collider2D other)
    {
        var enemy = other.GetComponent<Enemy>();
        if (enemy != null)
        {
            // A y rotation of exactly 0 counts as Left, and any other angle, such as 180, counts
            // as Right.
            if(transform.rotation.eulerAngles.y==0)
            {
                enemy.GetDamage(ATK.Value,Direction.Left);
            }
            else
            {
                enemy.GetDamage(ATK.Value, Direction.Right);
            }
            Fsm.Event(fsmEvent);
        }
    }
}
