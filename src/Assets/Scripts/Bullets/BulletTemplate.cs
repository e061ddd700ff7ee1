/*
 * Abstract base for bullets that keeps a reference to a PlayMaker FSM. Each subclass decides how
 * to respond to a direction, and all of them share a way to flip the bullet's facing.
 */
using UnityEngine;

public abstract class BulletTemplate : MonoBehaviour
{
    public PlayMakerFSM playMakerFSM;

    public abstract void Offest(Direction direction);


    /// <summary>
    /// Unity calls Reset in the editor when the component is added or reset, which fills in the FSM
    /// from the same object.
    /// </summary>
    private void Reset()
    {
        playMakerFSM = GetComponent<PlayMakerFSM>();
    }

    public void Turn()
    {
        // Adds 180 to the yaw and negates the roll, so euler (0, 0, 30) becomes (0, 180, -30) and
        // the sprite is mirrored.
        transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y + 180,
            -transform.rotation.eulerAngles.z);
    }
}
