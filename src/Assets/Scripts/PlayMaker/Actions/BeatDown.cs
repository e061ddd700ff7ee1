/*
 * Reacts to objects entering this object's 2D trigger. Bullets are pushed sideways and bombs are
 * detonated, and either one sends over. A Boss3 whose avoidInjury flag is set is made to skull
 * attack, and no event is sent.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class BeatDown : TransformAction
{
    public FsmEvent over;
    public override void Awake()
    {
        base.Awake();
        // Opts the FSM in to forwarding trigger-enter events; without this, DoTriggerEnter2D is
        // never called.
        Fsm.HandleTriggerEnter2D = true;
    }
    public override void DoTriggerEnter2D(Collider2D other)
    {
        var bullet = other.GetComponent<BulletTemplate>();
        if(bullet!=null)
        {
            // Only a y rotation of exactly 0 maps to Right; every other angle, such as 180, maps
            // to Left.
            if (transform.rotation.eulerAngles.y == 0)
            {
                bullet.Offest(Direction.Right);
            }
            else
            {
                bullet.Offest(Direction.Left);
            }
            Fsm.Event(over);
        }

        var bomb = other.GetComponent<Bomb>();
        if(bomb!=null)
        {
            bomb.Blast();
            Fsm.Event(over);
        }

        var boss3 = other.GetComponent<Boss3>();
        if(boss3!=null&&boss3.avoidInjury)
        {
            boss3.SkullAttack();
        }
    }
}
