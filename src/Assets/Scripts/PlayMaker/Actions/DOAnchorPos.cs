using DG.Tweening;
using HutongGames.PlayMaker;
using UnityEngine;

public class DOAnchorPos : FsmStateAction
{
    [RequiredField]
    [CheckForComponent(typeof(RectTransform))]
    public FsmOwnerDefault gameObject;

    private RectTransform rectTransform;

    public Vector2 endValue;

    public float duration = 1;

    public override void Awake()
    {
        // The RectTransform is cached once here, so a changed owner target after Awake is not
        // picked up.
        rectTransform = Fsm.GetOwnerDefaultTarget(gameObject).GetComponent<RectTransform>();
    }

    public override void OnEnter()
    {
        Tweener tweener = rectTransform.DOAnchorPos(endValue, duration).SetEase(Ease.Linear);

        //Override the settings from DOTween's preferences
        tweener.SetUpdate(true); //Set true for use Realtime

        // Finishing from the tween callback keeps the state waiting for the whole tween.
        tweener.OnComplete(Finish);
    }
}
