/*
 * Sets up the ad SDKs in a singleton that survives scene loads. On Awake it registers itself,
 * initializes both ad networks, and preloads an interstitial, a rewarded video and the second
 * network's ads. Banners load only when asked for.
 */
using GoogleMobileAds.Api;
using Together;
using UnityEngine;


public class InitializAds : Instance<InitializAds>
{
    public InterstitialAd interstitial;
    public BannerView bannerView;
    protected override void Awake()
    {
        Instance<InitializAds>.instance = this;
        MobileAds.Initialize("YOUR_ADMOB_APP_ID");
        LoadInterstitialAd();
        LoadRewardBasedVideoAd();
        TGSDK.Initialize("YOUR_TGSDK_APP_ID");
        TGSDK.PreloadAd();
        DontDestroyOnLoad(gameObject);
    }

    public void LoadBannerView()
    {
        bannerView?.Destroy();
        bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    public void LoadInterstitialAd()
    {
        interstitial?.Destroy();

        interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
        // Reloading on close keeps a fresh interstitial ready. Each reload builds a new object, so
        // this handler is attached to that new one.
        interstitial.OnAdClosed += (sender, args) => LoadInterstitialAd();
    }


    public void LoadRewardBasedVideoAd()
    {
        AdRequest request = new AdRequest.Builder().Build();
        RewardBasedVideoAd.Instance.LoadAd(request, "YOUR_REWARDED_AD_UNIT_ID");
    }
}
