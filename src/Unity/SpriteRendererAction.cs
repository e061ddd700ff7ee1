/*
 * Holds actions for the target's SpriteRenderer. The base class caches the renderer in Awake.
 * DoFade tweens alpha to 0.3 over one second and sends its event when the tween completes.
 * SetColor assigns a fixed colour and finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;
using DG.Tweening;

public class DoFade:SpriteRendererAction
{
	private Tweener tweener;
	    
	public FsmEvent fsmEvent;

    public override void OnEnter()
	{
		// The tween is kept so OnExit can pause it. Finish is not called, so the state waits for
		// Over to send the event.
		tweener=spriteRenderer.DOFade(0.3f,1).OnComplete(Over);
    }

	private void Over()
	{
		Fsm.Event(fsmEvent);
	}

	public override void OnExit()
	{
		tweener.Pause();//一般Complete就自动kill,但是exit后报错，pause一下
	}
}

public class SetColor:SpriteRendererAction
{
	public Color color;

    public override void OnEnter()
    {
		spriteRenderer.color=color;
		Finish();
    }
}

public class SpriteRendererAction : FsmStateAction
{
	[CheckForComponent(typeof(SpriteRenderer))]
	public FsmOwnerDefault gameObject;
	

	protected SpriteRenderer spriteRenderer { get; private set; }

	public override void Awake()
	{
		spriteRenderer = Fsm.GetOwnerDefaultTarget(gameObject).GetComponent<SpriteRenderer>();
	}
}
