/*
 * Ignores the direction it is given and sends the FSM its Destory event.
 */
using UnityEngine;

public class Bullet : BulletTemplate
{
    public override void Offest(Direction direction)
    {
        playMakerFSM.SendEvent("Destory");
    }
}
