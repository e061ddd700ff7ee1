/*
 * Drop pickup that defaults in the editor to the PickSkeleton event, a Walk operation and the
 * object's own FSM, with a count of one.
 */
using UnityEngine;

public class DropBullet : DropObjects
{
    public int count = 1;

    private void Reset()
    {
        eventName = "PickSkeleton";
        playMakerFSM = GetComponent<PlayMakerFSM>();
        operationType = OperationType.Walk;
    }
}
