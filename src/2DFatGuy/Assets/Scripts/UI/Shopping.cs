/*
 * Base type for a shop good. It holds the good's toggle and its FSM, and its Effect takes the good
 * out of the shop's unpurchased pool. Subclasses add the good's actual effect.
 */
using HutongGames.PlayMaker;
using UnityEngine;
using UnityEngine.UI;

public class Shopping:MonoBehaviour
{
    public Toggle toggle;

    public PlayMakerFSM playMakerFSM;

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor, which fills both
    /// references automatically.
    /// </summary>
    public void Reset()
    {
        toggle = GetComponent<Toggle>();
        playMakerFSM = GetComponent<PlayMakerFSM>();
    }

    /// <summary>
    /// 商品效果
    /// </summary>
    public virtual void Effect()
    {
        Instance<Shop>.instance.RemoveGood(this);
    }

    /// <summary>
    /// Clears the selection when the good is hidden, so a hidden good never stays selected.
    /// </summary>
    public void OnDisable()
    {
        toggle.isOn = false;
    }
}
