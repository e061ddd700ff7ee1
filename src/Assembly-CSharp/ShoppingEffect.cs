/*
 * Applies the owner's Shopping effect. Effect is virtual, so the subclass's purchase effect runs.
 */
using HutongGames.PlayMaker;

public class ShoppingEffect : FsmStateAction
{
    [RequiredField]
    public FsmOwnerDefault gameObject;

    protected Shopping shopping;

    public override void Awake()
	{
        shopping = Fsm.GetOwnerDefaultTarget(gameObject).GetComponent<Shopping>();
    }


    public override void OnEnter()
	{
        shopping.Effect();
        Finish();
    }
}
