/*
 * Builds a Vector2 from x and y, stores it in fsmVector2, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class NewVector2 : FsmStateAction
{
    public FsmFloat x;
    public FsmFloat y;
    public FsmVector2 fsmVector2;
    public override void OnEnter()
    {
        fsmVector2.Value = new Vector2(x.Value, y.Value);
        Finish();
    }
}
