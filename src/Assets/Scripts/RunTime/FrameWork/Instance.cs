/*
 * Per-type static slot that each subclass's Awake must fill with itself.
 */
using UnityEngine;

public abstract class Instance<T> : MonoBehaviour
{
    public static T instance { get; protected set; }
    protected abstract void Awake();
}
