/*
 * Drop item data that forwards its configured event name to its PlayMaker FSM when SendEvent is
 * called.
 */
using UnityEngine;

public class DropObjects : MonoBehaviour
{
    public string eventName;
    public OperationType operationType;
    public PlayMakerFSM playMakerFSM;

    public bool isDrop;

    public void SendEvent()
    {
        playMakerFSM.SendEvent(eventName);
    }
}
