/*
 * Tweens the health bars to HP over MaxHp. Above full, the first bar is set full and a second bar
 * shows the excess; for example, a ratio of 1.3 fills the second bar to 0.3.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PlayerHPBar : Instance<PlayerHPBar>
{
    public Image hp;
    public Image hp_2;

    Tweener tweener;

    protected override void Awake()
    {
        Instance<PlayerHPBar>.instance = this;
    }


    public void UpdateHp()
    {
        float hpProgress = (FatKnight.Instance.HP / FatKnight.Instance.MaxHp);
        tweener?.Pause();
        if (hpProgress > 1)
        {
            hp.fillAmount = 1;
            // SetUpdate(true) keeps the tween running when the time scale is zero.
            tweener = hp_2.DOFillAmount(hpProgress - 1, 0.1f).SetUpdate(true);
            hp_2.gameObject.SetActive(true);
        }
        else
        {
            hp_2.gameObject.SetActive(false);
            tweener = hp.DOFillAmount(hpProgress, 0.1f).SetUpdate(true);
        }
    }
}
