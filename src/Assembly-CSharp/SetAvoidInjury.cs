/*
 * Sets the owner AI's avoid-injury flag from the inspector value on entering the state. The AI is
 * looked up once in Awake.
 */
using HutongGames.PlayMaker;

public class SetAvoidInjury : FsmStateAction
{
    public FsmOwnerDefault gameObject;
    
    private AI aI;

    

    public bool avoidInjury;

    public override void Awake()
    {
        aI = Fsm.GetOwnerDefaultTarget(gameObject).GetComponent<AI>();
    }
    
    public override void OnEnter()
    {
        aI.SetAvoidInjury(avoidInjury);
        Finish();
    }
}
