using HutongGames.PlayMaker;

public class SetPlayerSkeleton : FsmStateAction
{
    public FsmOwnerDefault gameObject;
    private DropBullet dropObjects;
    public override void Awake()
    {
        // The component is looked up once in Awake and reused on every entry.
        dropObjects = Fsm.GetOwnerDefaultTarget(gameObject).GetComponent<DropBullet>();
    }
    public override void OnEnter()
    {
        FatKnight.Instance.SetSkeleton(dropObjects);
        Finish();
    }
}
