/// <summary>
/// Reports a direction as matching only when the giant's Y rotation is exactly 0 with Left, or
/// exactly 180 with Right.
/// </summary>
public class FatGiantB : Enemy
{
    protected override bool DirectionCheck(Direction direction)
    {
        if (transform.rotation.eulerAngles.y == 0 && direction == Direction.Left)
        {
            return true;
        }
        else if (transform.rotation.eulerAngles.y == 180 && direction == Direction.Right)
        {
            return true;
        }
        return false;
    }
}
