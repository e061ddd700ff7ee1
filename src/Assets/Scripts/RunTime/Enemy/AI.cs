/*
 * Base character state for Enemy: HP, an avoidInjury flag, and the PlayMakerFSM and ChangeColor
 * that Awake takes from the same object; overrides of Awake must call it.
 */
using HutongGames.PlayMaker;
using UnityEngine;

/// <summary>
/// 角色基类：生命、无敌状态与状态机
/// </summary>
public class AI : MonoBehaviour
{
    public float HP;

    public bool avoidInjury;

    public PlayMakerFSM playMakerFSM;

    public ChangeColor changeColor;

    protected virtual void Awake()
    {
        playMakerFSM = GetComponent<PlayMakerFSM>();
        changeColor = GetComponent<ChangeColor>();
    }

    public void SetAvoidInjury(bool avoidInjury)
    {
        this.avoidInjury = avoidInjury;
    }
}
