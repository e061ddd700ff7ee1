// Stand-ins for the ad services (Google Mobile Ads and Together's TGSDK). No ad fills and no reward
// is given unless a test's own call says so; a shown ad closes on the next frame.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        internal static bool fill;
        internal static bool watchedToEnd;

        /// <summary>
        /// This does nothing here, while the real call starts the Mobile Ads SDK for the app ID.
        /// </summary>
        public static void Initialize(string appId)
        {
        }

        /// <summary>For tests only: whether ads loaded from now on fill, and rewarded ones are watched to the end.</summary>
        public static void FillForTest(bool fill, bool watchedToEnd)
        {
            MobileAds.fill = fill;
            MobileAds.watchedToEnd = watchedToEnd;
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public enum AdSize
    {
        SmartBanner,
    }

    public enum AdPosition
    {
        Bottom,
    }

    public class Reward : EventArgs
    {
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public bool loaded { get; private set; }

        /// <summary>
        /// This sets loaded at once from the FillForTest flag and raises no event, while the real
        /// banner requests an ad over the network and reports the outcome through its load events.
        /// </summary>
        public void LoadAd(AdRequest request) => loaded = MobileAds.fill;

        public void Destroy() => loaded = false;
    }

    public class InterstitialAd
    {
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request) => loaded = MobileAds.fill;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                UnityEngine.Engine.Later(() => OnAdClosed?.Invoke(this, EventArgs.Empty));
            }
        }

        public void Destroy() => loaded = false;
    }

    public class RewardBasedVideoAd
    {
        private bool loaded;

        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<Reward> OnAdRewarded;

        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request, string adUnitId) => loaded = MobileAds.fill;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                UnityEngine.Engine.Later(() =>
                {
                    if (MobileAds.watchedToEnd)
                    {
                        OnAdRewarded?.Invoke(this, new Reward());
                    }
                    OnAdClosed?.Invoke(this, EventArgs.Empty);
                });
            }
        }
    }
}

namespace Together
{
    public static class TGSDK
    {
        internal static bool fill;
        internal static bool award;

        public static Action<string, string, string> AdShowFailedCallback;

        public static Action<string, string, bool> AdCloseCallback;

        /// <summary>The scenes whose ad is on screen.</summary>
        public static readonly System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();

        /// <summary>For tests only: whether ads can be shown from now on, and closing one awards.</summary>
        public static void FillForTest(bool fill, bool award)
        {
            TGSDK.fill = fill;
            TGSDK.award = award;
        }

        public static void Initialize(string appId)
        {
        }

        public static void PreloadAd()
        {
        }

        public static bool CouldShowAd(string scene) => fill;

        public static void ShowAd(string scene)
        {
            if (!fill)
            {
                UnityEngine.Engine.Later(() => AdShowFailedCallback?.Invoke(scene, "", "no fill"));
                return;
            }
            shown.Add(scene);
            UnityEngine.Engine.Later(() => AdCloseCallback?.Invoke(scene, "", award));
        }

        public static void SetBannerConfig(string scene, string type, float x, float y, float width, float height, int interval)
        {
        }

        public static void CloseBanner(string scene) => shown.Remove(scene);
    }
}
