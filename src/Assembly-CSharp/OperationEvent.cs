/*
 * Sweeps the same box as the melee hit, one unit behind the facing, and triggers the first
 * droppable object that is dropped and accepts this operation type.
 */
using UnityEngine;
using HutongGames.PlayMaker;

[ActionCategory(ActionCategory.Physics)]
public class OperationEvent:TransformAction
{
    public OperationType operationType;


    public override void OnEnter()
    {
        RaycastHit2D[] raycastHit2Ds = Physics2D.BoxCastAll(transform.TransformPoint(new Vector3(0,-0.7f)), Vector2.one*2, 0, -transform.right,1);
        foreach (var item in raycastHit2Ds)
        {
            var op = item.collider.GetComponent<DropObjects>();
            if (op != null)
            {
                // Objects that SetDrop has not marked as dropped are skipped.
                if (op.isDrop)
                {
                    if (op.operationType == OperationType.Both || op.operationType == operationType)
                    {
                        op.SendEvent();
                        // On a match it returns before Finish, so only one object is triggered and
                        // the action is left unfinished.
                        return;
                    }
                }
            }
        }

        Finish();
    }
}
