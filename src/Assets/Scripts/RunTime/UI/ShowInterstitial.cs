/*
 * Skips on iPhone. Elsewhere it shows the preloaded interstitial and finishes if the ad is ready;
 * otherwise it sends the Failed event so the state machine can branch.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class ShowInterstitial : FsmStateAction
{
    public FsmEvent Failed;

    public override void OnEnter()
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Finish();
            return;
        }

        if (Instance<InitializAds>.instance.interstitial.IsLoaded())
        {
            Instance<InitializAds>.instance.interstitial.Show();
            Finish();
        }
        else
        {
            Fsm.Event(Failed);
        }
    }
}
