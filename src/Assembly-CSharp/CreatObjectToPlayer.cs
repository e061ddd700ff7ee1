/*
 * Spawns original at the owner, rotated so that its local left axis points toward the player.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class CreatObjectToPlayer:TransformAction
{
    public GameObject original;

    public override void OnEnter()
    {
        GameObject.Instantiate(original, transform.position, Quaternion.FromToRotation(Vector3.left, FatKnight.Instance.transform.position - transform.position));
        Finish();
    }
}
