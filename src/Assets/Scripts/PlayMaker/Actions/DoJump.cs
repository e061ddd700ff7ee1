using DG.Tweening;
using HutongGames.PlayMaker;
using UnityEngine;

public class DoJump : Rigidbody2DAction
{
    public float speed;

    public override void OnEnter()
    {
        Vector2 target = new(FatKnight.Instance.transform.position.x, -4);

        // Jump power is 5 with one bounce, and the duration is distance divided by speed. For
        // example, 10 units at speed 5 takes 2 seconds.
        rigidbody2D.DOJump(target, 5, 1, Vector2.Distance(target, rigidbody2D.position) / speed).SetEase(Ease.Linear).OnComplete(Finish);
    }
}
