/*
 * Holds run-wide upgrade flags and gold state as a scene singleton, registered in Awake so that
 * other scripts and PlayMaker actions reach it through Instance<AttackManager>.instance. The
 * nested FSM actions read these flags and turn them into FSM events or wait times, and
 * FatKnight.GetDamage reads shield. GoldSystem and SuckSystem spawn prefabs by chance, and AddGold
 * changes the total and refreshes the gold display.
 */
using System;
using System.Collections;
using HutongGames.PlayMaker;
using UnityEngine;

public class AttackManager : Instance<AttackManager>
{
	[Serializable]
	public class GoldSystem
	{
		public bool BFB;

		public GameObject gold;

		public GameObject smallGold;

		[Range(0f, 3000f)]
		public int goldAmount;

		/// <summary>
		/// percent is a chance from 0 to 1, compared with Random.value, so 0.3 spawns about three
		/// times in ten; with BFB set, every call spawns.
		/// </summary>
		public void SpawnGold(float percent, Transform transform)
		{
			if (BFB || UnityEngine.Random.value < percent)
			{
				UnityEngine.Object.Instantiate(gold, transform.position, Quaternion.identity);
			}
		}

		public void SpawnSmallGold(float percent, Transform transform)
		{
			if (BFB || UnityEngine.Random.value < percent)
			{
				UnityEngine.Object.Instantiate(smallGold, transform.position, Quaternion.identity);
			}
		}

		public void AddGold(int amount)
		{
			goldAmount += amount;
			Instance<Gold_UI>.instance.Show();
		}
	}

	[Serializable]
	public class SuckSystem
	{
		public bool suck;

		public GameObject gameObject;

		public void Suck(Vector2 position)
		{
			// When suck is set, this spawns on roughly half the calls.
			if (suck && UnityEngine.Random.value > 0.5f)
			{
				UnityEngine.Object.Instantiate(gameObject, position, Quaternion.identity);
			}
		}
	}

	public class AbsorptionGold : FsmStateAction
	{
		public FsmEvent fsmEvent;

		/// <summary>
		/// The event fires on entry and then every frame while absorptionGold is set, so the state
		/// leaves as soon as the flag turns on.
		/// </summary>
		public override void OnEnter()
		{
			if (Instance<AttackManager>.instance.absorptionGold)
			{
				Fsm.Event(fsmEvent);
			}
		}

		public override void OnUpdate()
		{
			if (Instance<AttackManager>.instance.absorptionGold)
			{
				Fsm.Event(fsmEvent);
			}
		}
	}

	public class Penetrate : FsmStateAction
	{
		public FsmEvent True;

		public FsmEvent False;

		public override void OnEnter()
		{
			if (Instance<AttackManager>.instance.penetrate)
			{
				Fsm.Event(True);
			}
			else
			{
				Fsm.Event(False);
			}
		}
	}

	public class DoubleRide : FsmStateAction
	{
		[RequiredField]
		public FsmFloat time;

		public FsmEvent finishEvent;

		private Coroutine coroutine;

		public override void OnEnter()
		{
			// The coroutine reads doubleRide when it starts, so with the flag set a time of 1.5
			// becomes a 3 second wait before finishEvent.
			coroutine = StartCoroutine(_SendFinishEvent());
		}

		public override void OnExit()
		{
			StopCoroutine(coroutine);
		}

		private IEnumerator _SendFinishEvent()
		{
			if (Instance<AttackManager>.instance.doubleRide)
			{
				yield return new WaitForSeconds(time.Value * 2f);
			}
			else
			{
				yield return new WaitForSeconds(time.Value);
			}
			Fsm.Event(finishEvent);
		}
	}

	public class Resurrection : FsmStateAction
	{
		public FsmEvent True;

		public FsmEvent False;

		public override void OnEnter()
		{
			if (Instance<AttackManager>.instance.resurrection)
			{
				Fsm.Event(True);
			}
			else
			{
				Fsm.Event(False);
			}
		}

		public override void OnExit()
		{
			// Clearing the flag on exit makes resurrection a one-use charge.
			Instance<AttackManager>.instance.resurrection = false;
		}
	}

	public GoldSystem goldSystem;

	public SuckSystem suckSystem;

	public Vector3 posotion;

	public Quaternion rotation;

	public bool absorptionGold;

	public bool shield;

	public bool immuneTrap;

	public bool penetrate;

	public bool doubleRide;

	public bool resurrection;

	public bool rebound;

	public bool supply;

	public GameObject FabulousPlane;

	protected override void Awake()
	{
		Instance<AttackManager>.instance = this;
	}

	public void Initialposition()
	{
		FatKnight.Instance.transform.SetPositionAndRotation(posotion, rotation);
	}

	private void Start()
	{
		Instance<Gold_UI>.instance.Show();
	}
}
