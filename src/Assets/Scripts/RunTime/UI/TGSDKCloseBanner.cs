/*
 * Closes the most recently entered banner, if any, then finishes.
 */
using HutongGames.PlayMaker;

public class TGSDKCloseBanner : FsmStateAction
{
	public override void OnEnter()
	{
        TGSDKPlayBanner.tGSDKPlayBanner?.Close();
        Finish();
	}

}
