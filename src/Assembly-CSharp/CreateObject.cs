using HutongGames.PlayMaker;
using UnityEngine;

/// <summary>
/// Spawns prefad with the owner's position and rotation and writes the new instance into storage.
/// </summary>
public class CreateObject :TransformAction
{
	public FsmGameObject prefad;

    public FsmGameObject storage;

    public override void OnEnter()
    {
        storage.Value= GameObject.Instantiate(prefad.Value, transform.position, transform.rotation);
        Finish();
    }
}
