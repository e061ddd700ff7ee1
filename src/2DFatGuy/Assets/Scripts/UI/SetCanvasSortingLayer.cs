/*
 * Copies the overrideSorting flag onto the owner's Canvas each time the state is entered. The
 * Canvas is looked up once in Awake and reused afterwards.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class SetCanvasSortingLayer : FsmStateAction
    {
        [RequiredField]
        [CheckForComponent(typeof(Canvas))]
		public FsmOwnerDefault gameObject;

		private Canvas canvas;

		public bool overrideSorting;

		/// <summary>
		/// The Canvas is looked up once here, so a Canvas added to the target later is not seen.
		/// </summary>
		public override void Awake()
		{
			canvas = Fsm.GetOwnerDefaultTarget(gameObject).GetComponent<Canvas>();
		}

		public override void OnEnter()
		{
			canvas.overrideSorting = overrideSorting;
			Finish();
		}
	}
