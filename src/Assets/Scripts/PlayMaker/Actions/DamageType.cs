/// <summary>
/// 伤害类型
/// </summary>
public enum DamageType
{
    Normal,
    Trap
}
