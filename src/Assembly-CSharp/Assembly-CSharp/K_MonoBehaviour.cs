/*
 * Adds a Destroy method that removes the whole GameObject this component is on.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;

public class K_MonoBehaviour : MonoBehaviour
{
	public void Destroy()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
}
