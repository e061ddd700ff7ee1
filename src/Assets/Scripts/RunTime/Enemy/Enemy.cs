/*
 * Damage is ignored while avoidInjury is set and becomes AvoidInjuryState when DirectionCheck
 * refuses the direction; otherwise it is subtracted with a colour flash. At 0 or less the enemy
 * turns invulnerable and sends "death" once. Example: HP 10 hit for 10 → 0, death; later hits do
 * nothing.
 */
using UnityEngine;

/// <summary>
/// 敌人基类
/// </summary>
public class Enemy : AI
{
    public void GetDamage(float damage, Direction direction)
    {
        if (avoidInjury)
        {
            return;
        }
        if (!DirectionCheck(direction))
        {
            AvoidInjuryState();
            return;
        }
        HP -= damage;
        changeColor.Changed();
        if (HP <= 0f)
        {
            SetAvoidInjury(true);
            playMakerFSM.SendEvent("death");
        }
    }

    /// <summary>
    /// 无敌时被攻击的表现
    /// </summary>
    public virtual void AvoidInjuryState()
    {
    }

    /// <summary>
    /// 是否能从该方向受到伤害
    /// </summary>
    protected virtual bool DirectionCheck(Direction direction)
    {
        return true;
    }
}
