/*
 * Base action that caches the target object's Transform in Awake. Subclasses that override Awake
 * must call base.Awake before using transform.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public abstract class TransformAction : FsmStateAction
{
    [RequiredField]
    public FsmOwnerDefault gameObject;

    protected Transform transform { get; private set; }

    public override void Awake()
    {
        transform = Fsm.GetOwnerDefaultTarget(gameObject).transform;
    }
}
