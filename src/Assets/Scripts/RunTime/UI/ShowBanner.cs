/*
 * Loads a bottom banner on platforms other than iPhone; on iPhone it finishes without loading one.
 */
using GoogleMobileAds.Api;
using HutongGames.PlayMaker;
using UnityEngine;

public class ShowBanner : FsmStateAction
{
    public override void OnEnter()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Finish();
            return;
        }
        Instance<InitializAds>.instance.LoadBannerView();
    }
}
