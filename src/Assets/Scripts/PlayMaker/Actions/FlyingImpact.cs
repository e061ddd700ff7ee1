using HutongGames.PlayMaker;
using UnityEngine;

public class FlyingImpact : TransformAction
{
    public override void OnEnter()
    {
        // For example, a player at x = 20 places the owner at (12, 15, 0).
        transform.position = new Vector3(Mathf.Clamp(FatKnight.Instance.transform.position.x, -12, 12), 15);
        Finish();
    }
}
