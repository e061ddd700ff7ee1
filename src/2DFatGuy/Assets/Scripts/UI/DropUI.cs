/*
 * Passes the two configured panels to the shared UIManager's Drop when the state is entered, then
 * finishes at once.
 */
using HutongGames.PlayMaker;
using UnityEngine;


public class DropUI : FsmStateAction
{
    public GameObject plane;

    public GameObject plane_2;

    public override void OnEnter()
    {
        Instance<UIManager>.instance.Drop(plane, plane_2);
        Finish();
    }
}
