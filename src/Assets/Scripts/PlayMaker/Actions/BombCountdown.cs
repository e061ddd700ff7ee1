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

    public override void OnEnter()
    {
        StartCoroutine(CountdownRoutine());
        textMeshPro.transform.rotation = Quaternion.identity;
    }
    public override void OnExit()
    {
        tweener.Pause();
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
