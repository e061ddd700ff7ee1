/*
 * Flashes a sprite when it takes damage. It switches to a damage material and tweens the color
 * with DOTween, then restores white and the material captured in Awake. Changed restarts the
 * flash, and disabling the object cancels the flash and restores the sprite.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class ChangeColor : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    private Material deafult;
    public Material damage;
    public float duration = 0.1f;
    public Color color;

    private void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        deafult = spriteRenderer.material; //获得自身默认材质球
    }

    public void Changed()
    {
        // Stopping first means repeated hits restart the flash, instead of stacking coroutines
        // that fight over the material.
        StopAllCoroutines();
        StartCoroutine(Change());
    }


    private void OnDisable()
    {
        // Coroutines stop when the object is disabled, so restoring here keeps the sprite from
        // being left in the damage material.
        StopAllCoroutines();
        Restore();
    }

    /// <summary>
    ///     变化颜色
    /// </summary>
    private IEnumerator Change()
    {
        spriteRenderer.material = damage; //变更精灵为受伤状态下的材质球
        yield return spriteRenderer.DOColor(color, duration).WaitForCompletion();
        Restore();
    }


    private void Restore()
    {
        spriteRenderer.color = Color.white;
        spriteRenderer.material = deafult;
    }
}
