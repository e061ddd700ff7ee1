/*
 * Teleports the owner to a random preset transform and sends that preset's event. The same preset
 * is never picked twice in a row.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class Teleporting : TransformAction
{
    /// <summary>
    /// 变换
    /// </summary>
    public class Tran
    {
        public Vector3 position;

        public Vector3 rotation;

        public FsmEvent fsmEvent;
    }

    /// <summary>
    /// 可变换
    /// </summary>
    public Tran[] trans;

    /// <summary>
    /// 当前变换
    /// </summary>
    private Tran current;

    public override void OnEnter()
    {
        Tran tran;
        // Draws again while the pick is the same object as the current one. With three presets and
        // the current at index 1, it retries until it draws 0 or 2.
        do
        {
            tran = trans[Random.Range(0, trans.Length)];
        } while (current == tran);//不能和当前所处的相同，保证出现位置有差异

        current = tran;//记录出现位置
        transform.SetPositionAndRotation(current.position, Quaternion.Euler(current.rotation));
        Fsm.Event(current.fsmEvent);
    }
}
