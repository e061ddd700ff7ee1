/// <summary>
/// 攻击前进的方向
/// </summary>
public enum Direction
{
    Left,
    Right
}
