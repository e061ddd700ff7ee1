/*
 * Places the object at height y, four units beside the knight. It goes toward the centre when the
 * knight is beyond ±10; otherwise Random.Range(0,3) puts it to the right two times in three. The
 * action then finishes at once.
 */
using DG.Tweening;
using UnityEngine;

public class AssassinAppear : TransformAction
{
    public float y;

    public override void OnEnter()
    {
        float x = 0;
        if (FatKnight.Instance.transform.position.x < -10)
        {
            x = FatKnight.Instance.transform.position.x + 4;
        }
        else if (FatKnight.Instance.transform.position.x > 10)
        {
            x = FatKnight.Instance.transform.position.x - 4;
        }
        else if (Random.Range(0, 3) != 0)
        {
            x = FatKnight.Instance.transform.position.x + 4;
        }
        else
        {
            x = FatKnight.Instance.transform.position.x - 4;
        }

        transform.position = new Vector3(x, y, 0);
        Finish();
    }
}
