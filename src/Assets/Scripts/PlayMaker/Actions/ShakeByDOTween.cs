using DG.Tweening;
using HutongGames.PlayMaker;
using UnityEngine;

public class ShakeByDOTween : FsmStateAction
{
    public FsmVector2 force = new Vector2(0, -100);
    /// <summary>
    /// The tweener is static, so every instance of this action shares one shake and stops the
    /// previous one.
    /// </summary>
    private static Tweener tweener;
    public override void OnEnter()
    {
        ResetPosition();
        // Arguments: duration 0.1 s, strength force, vibrato 10, randomness 90, no snapping, and
        // fade out.
        tweener = Instance<AttackSenceManager>.instance.shakeAnimation.DOShakeAnchorPos(0.1f, force.Value, 10, 90, false, true);
        Finish();
    }
    private void ResetPosition()
    {
        tweener?.Pause();
        Instance<AttackSenceManager>.instance.shakeAnimation.localPosition = Vector3.zero;
    }
    public override void OnExit()
    {
        ResetPosition();
    }
}
