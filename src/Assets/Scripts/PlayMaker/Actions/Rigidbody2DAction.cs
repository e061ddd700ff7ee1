using HutongGames.PlayMaker;
using UnityEngine;

/// <summary>
/// Rigidbody2D基类
/// </summary>
public abstract class Rigidbody2DAction : FsmStateAction
{
    [RequiredField]
    [CheckForComponent(typeof(Rigidbody2D))]
    public FsmOwnerDefault gameObject;

    protected Rigidbody2D rigidbody2D { get; private set; }

    public override void Awake()
    {
        Fsm.HandleFixedUpdate = true;
        // The body is looked up once in Awake. A subclass overriding Awake must call base.Awake()
        // or rigidbody2D stays null.
        rigidbody2D = Fsm.GetOwnerDefaultTarget(gameObject).GetComponent<Rigidbody2D>();
    }
}
