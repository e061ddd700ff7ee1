/*
 * Passes the two configured panels to the shared UIManager's Rise when the state is entered, then
 * finishes at once.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RiseUI : FsmStateAction
{
    public GameObject plane;

    public GameObject plane_2;

    public override void OnEnter()
    {
        Instance<UIManager>.instance.Rise(plane, plane_2);
        Finish();
    }
}
