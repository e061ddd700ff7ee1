/*
 * Fires the event when the player is in front of the owner and closer than distance along x. Which
 * side counts as front depends on the owner's y rotation, and the check runs once or every frame.
 */
using HutongGames.PlayMaker;
using UnityEngine;


public class GetDistanceToPlayer :TransformAction
{
	public float distance=1f;

    public FsmEvent fsmEvent;

    public bool everyFrame;

    public override void OnEnter()
	{
        // In one-shot mode it checks once and finishes. With everyFrame set, OnEnter does nothing
        // and OnUpdate keeps checking.
        if(!everyFrame)
        {
            Check();
            Finish();
        }
    }

	public override void OnUpdate()
	{
        Check();

    }



    private void Check()
    {

        // A y of 0 faces left and a y of 180 faces right, and any other angle never fires. For
        // example, an owner at x=5 with y 0 and the player at 4.5 gives 0.5, which is below the
        // default distance of 1, so the event fires.
        if (transform.rotation.eulerAngles.y == 0)
        {
            if (FatKnight.Instance.transform.position.x < transform.position.x)
            {
                if (transform.position.x - FatKnight.Instance.transform.position.x < distance)
                {
                    Fsm.Event(fsmEvent);
                }
            }
        }
        else if (transform.rotation.eulerAngles.y == 180)
        {
            if (FatKnight.Instance.transform.position.x > transform.position.x)
            {
                if(FatKnight.Instance.transform.position.x - transform.position.x < distance)
                {
                    Fsm.Event(fsmEvent);
                }
            }
        }
    }


}
