using GoogleMobileAds.Api;
using HutongGames.PlayMaker;
using UnityEngine;

public class ShowRewardedVideo : FsmStateAction
{
    public FsmEvent Failed;

    public FsmEvent Completed;

    bool over;

    public override void OnEnter()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Fsm.Event(Completed);
            return;
        }
        over = false;
        if (RewardBasedVideoAd.Instance.IsLoaded())
        {
            RewardBasedVideoAd.Instance.Show();
            RewardBasedVideoAd.Instance.OnAdRewarded += (sender, args) => over = true;
            RewardBasedVideoAd.Instance.OnAdClosed += (sender, args) =>
            {
                Instance<InitializAds>.instance.LoadRewardBasedVideoAd();
                if (over)
                {
                    Fsm.Event(Completed);
                }
                else
                {
                    Fsm.Event(Failed);
                }
            };
        }
        else
        {
            Fsm.Event(Failed);
        }
    }
}
