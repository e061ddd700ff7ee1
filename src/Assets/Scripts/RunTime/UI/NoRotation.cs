/*
 * Resets the world rotation every frame, cancelling any rotation inherited from parents.
 */
using UnityEngine;

public class NoRotation : MonoBehaviour
{
    void Update()
    {
        transform.rotation = Quaternion.identity;
    }
}
