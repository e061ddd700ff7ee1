/*
 * PlayMaker action that shows a Google Mobile Ads rewarded video and sends Completed if the reward
 * event fired before the ad closed, and Failed if it did not or no ad was loaded. On iPhone it
 * sends Completed without showing anything.
 */
using System;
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
            // The reward handler only sets over; the close handler reads it to choose the event.
            EventHandler<Reward> rewarded = (sender, args) => over = true;
            // Declared as null first so the lambda can refer to itself when unsubscribing.
            EventHandler<EventArgs> closed = null;
            closed = (sender, args) =>
            {
                // Both handlers are removed here so later ads do not reach this action again.
                RewardBasedVideoAd.Instance.OnAdRewarded -= rewarded;
                RewardBasedVideoAd.Instance.OnAdClosed -= closed;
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
            RewardBasedVideoAd.Instance.OnAdRewarded += rewarded;
            RewardBasedVideoAd.Instance.OnAdClosed += closed;
        }
        else
        {
            Fsm.Event(Failed);
        }
    }
}
