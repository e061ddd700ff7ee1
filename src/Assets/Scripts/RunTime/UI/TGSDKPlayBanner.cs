/*
 * Configures a 320 by 50 banner centred at the bottom of the screen, keeps the last entered
 * instance in a static, and closes that banner on request.
 */
using HutongGames.PlayMaker;
using Together;
using UnityEngine;

public class TGSDKPlayBanner : TGSDKPlay
{
    public static TGSDKPlayBanner tGSDKPlayBanner { get; private set; }

    public override void Awake()
    {
        var width = 320f;
        var height = 50f;
        TGSDK.SetBannerConfig(scene, "TGBannerNormal", Screen.width / 2 - width / 2, Screen.height - height, width, height, 60);
    }

    public override void OnEnter()
    {
        base.OnEnter();
        tGSDKPlayBanner = this;
    }

    public void Close()
    {
        TGSDK.CloseBanner(scene);
    }
}
