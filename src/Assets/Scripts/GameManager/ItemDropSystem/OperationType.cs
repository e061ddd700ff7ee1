/// <summary>
/// 拾取掉落物的操作
/// </summary>
public enum OperationType
{
    Walk,
    Both
}
