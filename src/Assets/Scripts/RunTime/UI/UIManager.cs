/*
 * Slides UI panels off and onto the screen by tweening the anchored position of their
 * RectTransform. Leave moves a panel distance units off in one direction and deactivates it when
 * the tween completes. Enter activates a panel, puts it off screen on the given side and slides it
 * back to the origin. Drop and Rise use the two together to swap panels.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIManager : Instance<UIManager>
{
    public Image bossWarning;

    /// <summary>
    /// 游戏中的操作面板
    /// </summary>
    public GameObject plane;

    public float distance = 1080;

    public float duration = 0.5f;

    protected override void Awake()
    {
        Instance<UIManager>.instance = this;
    }

    public void Drop()
    {
        Leave(plane, Vector2.down);
    }

    public void Rise()
    {
        Enter(plane, Vector2.down);
    }

    /// <summary>
    /// plane 向下离开屏幕，plane_2 从上方落入
    /// </summary>
    public void Drop(GameObject plane, GameObject plane_2)
    {
        Leave(plane, Vector2.down);
        Enter(plane_2, Vector2.up);
    }

    /// <summary>
    /// plane 向上离开屏幕，plane_2 从下方升起
    /// </summary>
    public void Rise(GameObject plane, GameObject plane_2)
    {
        Leave(plane, Vector2.up);
        Enter(plane_2, Vector2.down);
    }

    private void Leave(GameObject plane, Vector2 side)
    {
        // Killing the tweens already running on the panel first keeps an earlier slide from
        // pulling the panel against this one.
        plane.GetComponent<RectTransform>().DOKill();
        // SetUpdate(true) lets the slide run while Time.timeScale is zero, as in a paused game.
        plane.GetComponent<RectTransform>().DOAnchorPos(side * distance, duration).SetUpdate(true).OnComplete(() => plane.SetActive(false));
    }

    private void Enter(GameObject plane, Vector2 side)
    {
        plane.SetActive(true);
        RectTransform rectTransform = plane.GetComponent<RectTransform>();
        rectTransform.DOKill();
        // With distance 1080 and side down, the panel starts at (0, -1080) and then slides up to
        // (0, 0).
        rectTransform.anchoredPosition = side * distance;
        rectTransform.DOAnchorPos(Vector2.zero, duration).SetUpdate(true);
    }
}
