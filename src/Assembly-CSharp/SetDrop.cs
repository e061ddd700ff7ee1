/*
 * Marks the owner's DropObjects as dropped, which is what makes OperationEvent able to trigger it.
 */
using HutongGames.PlayMaker;

public class SetDrop : FsmStateAction
{
    public FsmOwnerDefault gameObject;

    private DropObjects dropObjects;

    public override void Awake()
    {
        dropObjects = Fsm.GetOwnerDefaultTarget(gameObject).GetComponent<DropObjects>();
    }

    public override void OnEnter()
    {
        dropObjects.isDrop = true;
        Finish();
    }
}
