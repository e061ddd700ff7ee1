/*
 * On every enable, even in edit mode, it jumps to a random spot and plays its sound.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Fireworks : MonoBehaviour
{
    public AudioSource audioSource;
    private void OnEnable()
    {
        transform.position = new Vector3(Random.Range(-10f, 10f), Random.Range(-5f, 5f));
        audioSource.Play();
    }
}
