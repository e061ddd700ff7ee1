/*
 * PlayMaker action that shows a TGSDK ad for the given scene and sends fsmEvent only when the
 * close callback reports an award. If the ad is unavailable, fails or closes without an award, the
 * action just finishes. On iPhone, fsmEvent is sent at once.
 */
using HutongGames.PlayMaker;
using Together;
using UnityEngine;

public class TGSDKPlay : FsmStateAction
{
	public FsmEvent fsmEvent;

	public string scene;

	// Code that runs on entering the state.
	public override void OnEnter()
	{
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Fsm.Event(fsmEvent);
            return;
        }
        if (TGSDK.CouldShowAd(scene))
		{
			TGSDK.ShowAd(scene);
			// The callbacks are assigned rather than added, so each entry replaces the handlers
			// set earlier.
			TGSDK.AdShowFailedCallback = (a, b, c) => Finish();
			TGSDK.AdCloseCallback = (scene, name, award) =>
			{
                if (award)
				{
					Fsm.Event(fsmEvent);
				}
				else
				{
					Finish();
				}
			};
		}
		else
		{
			Finish();
		}
	}

}
