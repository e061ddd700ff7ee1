/*
 * Controls the player as a static singleton. It handles damage with a shield chance and timed
 * invulnerability, healing capped at once or twice MaxHp, experience and level-ups, and a carried
 * skeleton. SetSkeleton picks the skeleton up, SkeletonAttack spends its uses, and RollSkeleton or
 * DestorySkeleton releases it. The nested FSM actions call these methods through Instance and read
 * hold and count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using HutongGames.PlayMaker;
using UnityEngine;

public class FatKnight : AI
{
	public float MaxHp;

	public float exp;

	public float maxExp;

	public int level = 1;

	public PlayMakerFSM immuneTrap;

	public Animator bloodReturn;

	public Animator LevelUp;

	public Animator shiled;

	/// <summary>
	/// Both timers share this field, so starting one cancels the other, and the last one started
	/// decides when avoidInjury turns off.
	/// </summary>
	private Coroutine avoidInjuryCoroutine;

	public bool isShiled;

	private DropBullet skeleton;

	public Transform skeletonTransform;

	private bool hold;

	public static FatKnight Instance { get; private set; }

	public class RollSkeletonAction : FsmStateAction
	{
		public override void OnEnter()
		{
			FatKnight.Instance.RollSkeleton();
			Finish();
		}
	}

	public class CreatSkeletonBulletACtion : FsmStateAction
	{
		public FsmGameObject prefad;

		public override void OnEnter()
		{
			FatKnight.Instance.CreatSkeletonBullet(prefad.Value);
			Finish();
		}
	}

	public class GetSkeleton : FsmStateAction
	{
		public FsmEvent fsmEvent;

		public override void OnEnter()
		{
			// The event fires when nothing is held, or when the held skeleton has no uses left; a
			// held skeleton with count above zero just finishes.
			if (FatKnight.Instance.hold)
			{
				if (FatKnight.Instance.skeleton.count <= 0)
				{
					Fsm.Event(fsmEvent);
				}
				else
				{
					Finish();
				}
			}
			else
			{
				Fsm.Event(fsmEvent);
			}
		}
	}

	protected override void Awake()
	{
		FatKnight.Instance = this;
		base.Awake();
	}

	private void Start()
	{
		Instance<PlayerHPBar>.instance.UpdateHp();
		UpdateExp();
		Instance<PlayerExpBar>.instance.Show();
	}

	public void AvoidInjuryTimer(float time)
	{
		if (avoidInjuryCoroutine != null)
		{
			StopCoroutine(avoidInjuryCoroutine);
		}
		avoidInjuryCoroutine = StartCoroutine(_AvoidInjuryTimer());
		IEnumerator _AvoidInjuryTimer()
		{
			SetAvoidInjury(true);
			yield return new WaitForSeconds(time);
			SetAvoidInjury(false);
		}
	}

	private void ShiledTimer(float time)
	{
		if (avoidInjuryCoroutine != null)
		{
			StopCoroutine(avoidInjuryCoroutine);
		}
		avoidInjuryCoroutine = StartCoroutine(_ShiledTimer());
		IEnumerator _ShiledTimer()
		{
			SetAvoidInjury(true);
			isShiled = true;
			yield return new WaitForSeconds(time);
			isShiled = false;
			SetAvoidInjury(false);
		}
	}

	public void GetDamage(float damage)
	{
		if (avoidInjury)
		{
			return;
		}
		// With shield set, a hit has a 10% chance to be blocked entirely, giving 1 second of
		// protection and no HP change.
		if (Instance<AttackManager>.instance.shield && UnityEngine.Random.value < 0.1f)
		{
			shiled.Play("Shiled");
			ShiledTimer(1f);
			return;
		}
		// damage is added to HP, so a hit lowers HP only when damage is negative.
		HP += damage;
		MasterAudio.PlaySoundAndForget("主角受伤瞬间");
		Instance<PlayerHPBar>.instance.UpdateHp();
		changeColor.Changed();
		if (HP <= 0f)
		{
			// On death, invulnerability stays on and the timer is stopped, so nothing turns it off
			// before the death event is handled.
			SetAvoidInjury(true);
			isShiled = false;
			if (avoidInjuryCoroutine != null)
			{
				StopCoroutine(avoidInjuryCoroutine);
			}
			playMakerFSM.SendEvent("death");
		}
		else
		{
			AvoidInjuryTimer(0.7f);
		}
	}

	public void GetExp(float exp)
	{
		this.exp += exp;
		// The loop lets one large gain pass several levels. At level 1 with exp 2, gaining 5 gives
		// 7, which reaches level 2 with 4 of the next 6 needed.
		while (this.exp >= maxExp)
		{
			level++;
			MasterAudio.PlaySoundAndForget("主角升级瞬间");
			LevelUp.transform.rotation = Quaternion.identity;
			LevelUp.SetTrigger("LevelUp");
			this.exp -= maxExp;
			UpdateExp();
		}
		Instance<PlayerExpBar>.instance.Show();
	}

	private void UpdateExp()
	{
		switch (level)
		{
		case 1:
			maxExp = 3f;
			break;
		case 2:
			maxExp = 6f;
			break;
		default:
			maxExp = 10f;
			break;
		}
	}

	public void Armor()
	{
		HP += MaxHp;
		Instance<PlayerHPBar>.instance.UpdateHp();
	}

	public bool Heal()
	{
		// Returns true only at exactly MaxHp or exactly twice MaxHp, the two caps that Heal(int)
		// clamps to.
		if (HP == MaxHp || HP == 2f * MaxHp)
		{
			return true;
		}
		return false;
	}

	public void Heal(int number)
	{
		if (Heal())
		{
			return;
		}
		// Below MaxHp, healing caps at MaxHp; above it, healing caps at twice MaxHp. With MaxHp 5,
		// HP 3 plus 4 gives 5, and HP 6 plus 4 gives 10.
		if (HP < MaxHp)
		{
			HP += number;
			if (HP > MaxHp)
			{
				HP = MaxHp;
			}
		}
		else
		{
			HP += number;
			if (HP > MaxHp * 2f)
			{
				HP = MaxHp * 2f;
			}
		}
		Instance<PlayerHPBar>.instance.UpdateHp();
	}

	public void BloodReturn()
	{
		bloodReturn.SetTrigger("BloodReturn");
	}

	public void SetSkeleton(DropBullet skeleton)
	{
		Rigidbody2D rigidbody2D = skeleton.GetComponent<Rigidbody2D>();
		rigidbody2D.Sleep();
		rigidbody2D.isKinematic = true;
		skeleton.isDrop = false;
		hold = true;
		skeleton.transform.SetParent(skeletonTransform);
		skeleton.transform.localPosition = Vector2.zero;
		skeleton.transform.localRotation = Quaternion.identity;
		playMakerFSM.SendEvent("PickSkeleton");
		this.skeleton = skeleton;
	}

	public void SkeletonAttack()
	{
		skeleton.playMakerFSM.SendEvent("attack");
		skeleton.count--;
	}

	public void RollSkeleton()
	{
		hold = false;
		skeleton.transform.SetParent(null);
		skeleton.gameObject.layer = 0;
		skeleton.GetComponent<BoxCollider2D>().isTrigger = true;
		// Places the released skeleton 0.7 units below the knight in the knight's local space,
		// facing the same way.
		skeleton.transform.SetPositionAndRotation(transform.TransformPoint(new Vector2(0f, -0.7f)), transform.rotation);
	}

	public void CreatSkeletonBullet(GameObject gameObject)
	{
		UnityEngine.Object.Instantiate(gameObject, transform.TransformPoint(new Vector2(-0.2f, -0.2f)), transform.rotation);
	}

	public void DestorySkeleton()
	{
		if (Instance.hold)
		{
			hold = false;
			// A skeleton with uses left falls back under physics; a used-up one is destroyed.
			if (Instance.skeleton.count > 0)
			{
				skeleton.transform.SetParent(null);
				skeleton.GetComponent<Rigidbody2D>().isKinematic = false;
				skeleton.transform.rotation = transform.rotation;
				skeleton.playMakerFSM.SendEvent("Drop");
				skeleton.isDrop = true;
			}
			else
			{
				UnityEngine.Object.Destroy(skeleton.gameObject);
			}
		}
	}

	public void Resurrection()
	{
		HP = MaxHp;
		AvoidInjuryTimer(0.5f);
		Instance<PlayerHPBar>.instance.UpdateHp();
	}
}
