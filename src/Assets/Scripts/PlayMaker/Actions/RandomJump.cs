/*
 * Makes the body jump to a random x between -10 and 10 at height y, turning it to face the target
 * first. A static list of targets in use keeps concurrent jumpers apart. The action finishes when
 * the jump tween completes and releases its target on exit.
 */
using DG.Tweening;
using HutongGames.PlayMaker;
using System.Collections.Generic;
using UnityEngine;

public class RandomJump : Rigidbody2DAction
{
    public float jumpPower = 10;
    public float duration = 1;

    /// <summary>
    /// Shared by every RandomJump action; it holds each active target x until that action's state
    /// exits.
    /// </summary>
    private static List<float> vs = new();
    private float x;
    public float y;
    private Sequence sequence;
    public override void OnEnter()
    {
        float minx = 10;
        // An empty list skips the distance check, so the first x drawn is taken.
        bool accorded = vs.Count == 0;
        while (true)
        {
            x = UnityEngine.Random.Range(-10f, 10f);
            foreach (var rdm in vs)
            {
                accorded = Mathf.Abs(x - rdm) > minx;
                if (!accorded)
                {
                    break;
                }
            }
            if (accorded)
            {
                vs.Add(x);
                if (x < rigidbody2D.transform.position.x)
                {
                    rigidbody2D.transform.rotation = Quaternion.identity;
                }
                else
                {
                    rigidbody2D.transform.rotation = Quaternion.Euler(0, 180, 0);
                }
                sequence = rigidbody2D.DOJump(new(x, y), jumpPower, 1, duration).OnComplete(Finish);
                break;
            }
            // Each rejected draw halves the required spacing. For example, with a target at 2, x=5
            // fails at spacing 10, then x=-4 passes at spacing 5.
            minx *= 0.5f;
        }
    }
    public override void OnExit()
    {
        vs.Remove(x);
        sequence.Pause();
    }
}
