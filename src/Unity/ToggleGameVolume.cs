/*
 * Sends True when the global audio volume is exactly 1, otherwise False. It does not change the
 * volume itself.
 */
using HutongGames.PlayMaker;
using UnityEngine;

	[ActionCategory(ActionCategory.Audio)]
	public class ToggleGameVolume:FsmStateAction
	{
    public FsmEvent True;
    public FsmEvent False;

		public override void OnEnter()
		{
		if (AudioListener.volume==1)
		{
				Fsm.Event(True);
		}
        else
		{
				Fsm.Event(False);
		}
		
		}

	}
