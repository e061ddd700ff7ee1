/*
 * Shows the knight's level as text and tweens the bar fill to exp over maxExp in a tenth of a
 * second, pausing any earlier tween first.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PlayerExpBar : Instance<PlayerExpBar>
{
    public TextMeshProUGUI text;

    public Image image;

    Tweener tweener;

    protected override void Awake()
    {
        Instance<PlayerExpBar>.instance = this;
    }

    public void Show()
    {
        text.text = FatKnight.Instance.level.ToString();
        tweener?.Pause();
        tweener = image.DOFillAmount(FatKnight.Instance.exp / FatKnight.Instance.maxExp, 0.1f);
    }
}
