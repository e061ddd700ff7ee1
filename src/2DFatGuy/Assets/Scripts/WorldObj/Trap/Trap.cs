/*
 * Destroys a trap by sending its FSM the "DestoryTrap" event, whose spelling must match the FSM.
 */
using UnityEngine;

public class Trap:MonoBehaviour
{
    public PlayMakerFSM playMakerFSM;

    public void DestoyTrap()
    {
        playMakerFSM.SendEvent("DestoryTrap");
    }

}
