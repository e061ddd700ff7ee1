/*
 * Shows the listed objects one at a time in random order, each at the world origin for one second,
 * hiding the previous one before the next is activated; the last one stays active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FireworksAction : MonoBehaviour
{
    public List<GameObject> gameObjects;

    GameObject curret;

    IEnumerator Start()
    {
        while (gameObjects.Count > 0)
        {
            curret?.SetActive(false);
            GameObject item = gameObjects[Random.Range(0, gameObjects.Count)];
            // Removing the pick means no object repeats, and the loop ends once the list is empty.
            gameObjects.Remove(item);
            curret = item;
            item.SetActive(true);
            item.transform.position = Vector3.zero;
            yield return new WaitForSeconds(1);
        }
    }

    public void Play()
    {
    }
}
