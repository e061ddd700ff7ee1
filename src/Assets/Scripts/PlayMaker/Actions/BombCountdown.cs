/*
 * Shows a 3, 2, 1 countdown on a text object, with each digit shrinking from font size 10 to 0
 * over one second, then sends fsmEvent. Leaving the state early stops the coroutine and tween and
 * hides the text, so the event is not sent.
 */
using HutongGames.PlayMaker;
using TMPro;
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class BombCountdown : FsmStateAction
{
    public TextMeshPro textMeshPro;
    public FsmEvent fsmEvent;
    private Tweener tweener;
    private Coroutine coroutine;

    public override void OnEnter()
    {
        coroutine = StartCoroutine(CountdownRoutine());
        // Sets the world rotation so the digits stay upright whatever the parent's rotation is.
        textMeshPro.transform.rotation = Quaternion.identity;
    }
    public override void OnExit()
    {
        StopCoroutine(coroutine);
        tweener.Kill();
        textMeshPro.gameObject.SetActive(false);
    }
    private IEnumerator CountdownRoutine()
    {
        textMeshPro.gameObject.SetActive(true);
        for (int i = 3; i > 0; i--)
        {
            textMeshPro.fontSize = 10;
            textMeshPro.SetText(i.ToString());
            tweener = textMeshPro.DOFontSize(0, 1);
            yield return tweener.WaitForCompletion();
        }
        Fsm.Event(fsmEvent);
    }
}
