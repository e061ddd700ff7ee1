/*
 * Opens the URL held in the state machine string, then finishes.
 */
using UnityEngine;
using HutongGames.PlayMaker;

[ActionCategory(ActionCategory.Application)]
public class OpenURL : FsmStateAction
{
	public FsmString url;

	public override void OnEnter()
	{
		Application.OpenURL(url.Value);
		Finish();
	}
}
