/*
 * Plays a coin reward animation. Play shows the container and starts a coroutine that releases
 * each child coin 0.1 seconds apart. Each coin jumps to a random point and then flies to the
 * target. The tweens and waits use unscaled time, so the animation runs even when the game is
 * paused. Afterwards the group fades out and the container is hidden.
 */
using System.Collections;
using DarkTonic.MasterAudio;
using DG.Tweening;
using UnityEngine;

public class DOJumpAnchorPos : Instance<DOJumpAnchorPos>
{
    public GameObject mian;
    public Transform pos;
    public CanvasGroup canvasGroup;

    protected override void Awake()
    {
        instance = this;
    }

    public void Play()
    {
        mian.SetActive(true);
        canvasGroup.alpha = 1;
        StartCoroutine(FlyCoins());
        MasterAudio.PlaySoundAndForget("看完视频后金币飞向金币栏瞬间");
    }

    private IEnumerator FlyCoins()
    {
        foreach (Transform item in mian.transform)
        {
            yield return new WaitForSecondsRealtime(0.1f);
            item.gameObject.SetActive(true);
            // The coin lands at a random x between -5 and 5 with y at -3, using jump power 7 over
            // one second, then moves to pos in one second.
            item.DOJump(new Vector2(Random.Range(-5f, 5f), -3), 7, 1, 1).SetUpdate(true).OnComplete(() =>
            {
                item.DOMove(pos.position, 1).SetUpdate(true).OnComplete(() =>
                {
                    // Hiding the coin and recentering it lets the next Play reuse it from the
                    // container's origin.
                    item.gameObject.SetActive(false);
                    item.localPosition = Vector3.zero;
                });
            });
        }

        // The wait starts when the last coin is released, so it ends as that coin's two one-second
        // tweens finish.
        yield return new WaitForSecondsRealtime(2);
        canvasGroup.DOFade(0, 1).SetUpdate(true).OnComplete(Hide);
    }

    private void Hide()
    {
        mian.SetActive(false);
    }
}
