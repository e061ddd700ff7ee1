/*
 * Runs the attack scene's wave sequence and its monster spawning. UpdateWave advances the wave
 * counter, picks that wave's Spawn object (boss spawns at waves 13, 26, 39 and 52), runs its Main,
 * then starts music and sets the background. Spawn objects and other callers use the Creat helpers
 * to instantiate monsters, either at once or over time in coroutines. GameOver and GameRestart
 * swap the UI panels and the music. They share delaySoundTime and bgmSource so that wave music
 * resumes where it stopped. PlayBgm reads the current Spawn, so a wave must be set before any
 * music call.
 */
using System;
using System.Collections;
using DarkTonic.MasterAudio;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using UnityEngine.UI;

public class AttackSenceManager : Instance<AttackSenceManager>
{
	public Image bg;

	public GameObject merchant;

	public RectTransform shakeAnimation;

	public GameObject littleCannibalFlower;

	public GameObject damageGroundMonster;

	public GameObject witch;

	public GameObject spikeOrgan;

	public GameObject assassin;

	public GameObject pig;

	/// <summary>
	/// Used with a 180-degree Y rotation. gobinPoint2 spawns unrotated, and the ghoul and fat-giant
	/// point pairs follow the same pattern.
	/// </summary>
	public Vector2 gobinPoint1;

	public Vector2 gobinPoint2;

	public GameObject masterGoblin;

	public Vector2 ghoulPoint1;

	public Vector2 ghoulPoint2;

	public GameObject ghoul;

	public GameObject tombstoneMonster;

	public Vector2 fatGiantAPoint1;

	public Vector2 fatGiantAPoint2;

	public GameObject fatGiantA;

	public GameObject fatGiantB;

	public GameObject wildCannibals;

	public GameObject supply;

	public GameObject fieryDragon;

	public GameObject TreasureBox;

	public GameObject slimeBoss;

	public GameObject boss2;

	public GameObject boss3;

	public GameObject boss4;

	/// <summary>
	/// This is null before the first UpdateWave and after wave 52.
	/// </summary>
	private Spawn spawn;

	public SceneSpawn[] sceneSpawnps;

	public int enemyAmount = 0;

	public int wave = 0;

	public int scene = 0;

	public GameObject overPlane;

	public GameObject opPlane;

	private AudioSource bgmSource;

	/// <summary>
	/// Playback offset applied by the next successful PlayBgm and then reset to zero. GameOver sets
	/// it.
	/// </summary>
	private float delaySoundTime;

	/// <summary>
	/// Only the wave-music overload of PlayBgm checks this. The game-over music ignores it.
	/// </summary>
	public bool pauseBgm;

	public void UpdateWave()
	{
		// wave starts at 0, so the call from Start selects wave 1.
		wave += 1;
		switch (wave)
		{
		case 1:
			spawn = new Forest_1();
			break;
		case 2:
			spawn = new Forest_2();
			break;
		case 3:
			spawn = new Forest_3();
			break;
		case 4:
			spawn = new Forest_4();
			break;
		case 5:
			spawn = new Forest_5();
			break;
		case 6:
			spawn = new Forest_6();
			break;
		case 7:
			spawn = new Forest_7();
			break;
		case 8:
			spawn = new Forest_8();
			break;
		case 9:
			spawn = new Forest_9();
			break;
		case 10:
			spawn = new Forest_10();
			break;
		case 11:
			spawn = new Forest_11();
			break;
		case 12:
			spawn = new Forest_12();
			break;
		case 13:
			spawn = new BossSpawn(0, boss2, 1);
			break;
		case 14:
			spawn = new Mountain_14();
			break;
		case 15:
			spawn = new Mountain_15();
			break;
		case 16:
			spawn = new Mountain_16();
			break;
		case 17:
			spawn = new Mountain_17();
			break;
		case 18:
			spawn = new Mountain_18();
			break;
		case 19:
			spawn = new Mountain_19();
			break;
		case 20:
			spawn = new Mountain_20();
			break;
		case 21:
			spawn = new Mountain_21();
			break;
		case 22:
			spawn = new Mountain_22();
			break;
		case 23:
			spawn = new Mountain_23();
			break;
		case 24:
			spawn = new Mountain_24();
			break;
		case 25:
			spawn = new Mountain_25();
			break;
		case 26:
			spawn = new BossSpawn(1, slimeBoss, 10);
			break;
		case 27:
			spawn = new Cemetery_27();
			break;
		case 28:
			spawn = new Cemetery_28();
			break;
		case 29:
			spawn = new Cemetery_29();
			break;
		case 30:
			spawn = new Cemetery_30();
			break;
		case 31:
			spawn = new Cemetery_31();
			break;
		case 32:
			spawn = new Cemetery_32();
			break;
		case 33:
			spawn = new Cemetery_33();
			break;
		case 34:
			spawn = new Cemetery_34();
			break;
		case 35:
			spawn = new Cemetery_35();
			break;
		case 36:
			spawn = new Cemetery_36();
			break;
		case 37:
			spawn = new Cemetery_37();
			break;
		case 38:
			spawn = new Cemetery_38();
			break;
		case 39:
			spawn = new BossSpawn(2, boss4, 1);
			break;
		case 40:
			spawn = new Wilderness_40();
			break;
		case 41:
			spawn = new Wilderness_41();
			break;
		case 42:
			spawn = new Wilderness_42();
			break;
		case 43:
			spawn = new Wilderness_43();
			break;
		case 44:
			spawn = new Wilderness_44();
			break;
		case 45:
			spawn = new Wilderness_45();
			break;
		case 46:
			spawn = new Wilderness_46();
			break;
		case 47:
			spawn = new Wilderness_47();
			break;
		case 48:
			spawn = new Wilderness_48();
			break;
		case 49:
			spawn = new Wilderness_49();
			break;
		case 50:
			spawn = new Wilderness_50();
			break;
		case 51:
			spawn = new Wilderness_51();
			break;
		case 52:
			spawn = new Boss4Spawn(3, boss3, 1);
			break;
		default:
			// Past wave 52 nothing is spawned, and the block below is skipped, so the previous
			// music and background stay.
			spawn = null;
			break;
		}
		if (spawn != null)
		{
			// Main runs before PlayBgm. Both read the spawn field, which is already set here.
			GetCurrentWaveSpawn().Main();
			PlayBgm();
			// The sprite comes from sceneSpawnps[scene], so scene must be a valid index into that
			// array.
			bg.sprite = GetCurrentScene().bg;
		}
	}

	public Spawn GetCurrentWaveSpawn()
	{
		return spawn;
	}

	public SceneSpawn GetCurrentScene()
	{
		return sceneSpawnps[scene];
	}

	protected override void Awake()
	{
		// Set in Awake so other scripts can reach the manager from their own Start.
		Instance<AttackSenceManager>.instance = this;
	}

	private void Start()
	{
		UpdateWave();
	}

	/// <summary>
	/// Waits before every instantiation, including the first. For example, number 3 with time 2
	/// spawns at 2, 4 and 6 seconds, each at the prefab's own position. The returned Coroutine can
	/// be passed to StopCoroutine.
	/// </summary>
	public Coroutine CreatMonsters(GameObject gameObject, int number, float time)
	{
		return StartCoroutine(_Creat());
		IEnumerator _Creat()
		{
			for (int i = 0; i < number; i++)
			{
				yield return new WaitForSeconds(time);
				UnityEngine.Object.Instantiate(gameObject);
			}
		}
	}

	public void CreatSlime(GameObject gameObject)
	{
		UnityEngine.Object.Instantiate(gameObject, GetSlimePosition(), Quaternion.identity);
	}

	/// <summary>
	/// Each slime waits its own random delay in [min, max). With the defaults, that is 0.8 to 1.4
	/// seconds.
	/// </summary>
	public Coroutine CreatSlimes(GameObject gameObject, int number = 1, float min = 0.8f, float max = 1.4f)
	{
		return StartCoroutine(_CreatSlimes());
		IEnumerator _CreatSlimes()
		{
			for (int i = 0; i < number; i++)
			{
				yield return new WaitForSeconds(UnityEngine.Random.Range(min, max));
				CreatSlime(gameObject);
			}
		}
	}

	public void CreatAssassin()
	{
		UnityEngine.Object.Instantiate(assassin, GetAssassinPosition(), Quaternion.identity);
	}

	public Coroutine CreatAssassins(int number, float time)
	{
		return StartCoroutine(_CreatAssassins());
		IEnumerator _CreatAssassins()
		{
			for (int i = 0; i < number; i++)
			{
				yield return new WaitForSeconds(time);
				CreatAssassin();
			}
		}
	}

	public Vector2 GetSlimePosition()
	{
		// x is random across [-14, 14] and y is fixed at -5.5. Assassins use the same x range at y
		// = -2.
		return new Vector2(UnityEngine.Random.Range(-14f, 14f), -5.5f);
	}

	public Vector2 GetAssassinPosition()
	{
		return new Vector2(UnityEngine.Random.Range(-14f, 14f), -2f);
	}

	public void CreatGoblin()
	{
		// Random.value lies in [0, 1], so each point is picked about half the time.
		if (UnityEngine.Random.value > 0.5f)
		{
			UnityEngine.Object.Instantiate(masterGoblin, gobinPoint1, Quaternion.Euler(0f, 180f, 0f));
		}
		else
		{
			UnityEngine.Object.Instantiate(masterGoblin, gobinPoint2, Quaternion.identity);
		}
	}

	public void CreatFat(GameObject gameObject)
	{
		if (UnityEngine.Random.value > 0.5f)
		{
			UnityEngine.Object.Instantiate(gameObject, fatGiantAPoint1, Quaternion.Euler(0f, 180f, 0f));
		}
		else
		{
			UnityEngine.Object.Instantiate(gameObject, fatGiantAPoint2, Quaternion.identity);
		}
	}

	public void CreatGhoul(GameObject gameObject)
	{
		if (UnityEngine.Random.value > 0.5f)
		{
			UnityEngine.Object.Instantiate(gameObject, ghoulPoint1, Quaternion.Euler(0f, 180f, 0f));
		}
		else
		{
			UnityEngine.Object.Instantiate(gameObject, ghoulPoint2, Quaternion.identity);
		}
	}

	public void GameOver()
	{
		// Saves the current wave-music position so GameRestart resumes it. bgmSource must already
		// have been set by a successful PlayBgm.
		delaySoundTime = bgmSource.time;
		PlayBgm("游戏结束背景音乐");
		StartCoroutine(_GameOver());
		IEnumerator _GameOver()
		{
			// The panel swap happens half a second after the music changes.
			yield return new WaitForSeconds(0.5f);
			Instance<UIManager>.instance.Drop(opPlane, overPlane);
		}
	}

	public void GameRestart()
	{
		PlayBgm();
		// Same two panels as in GameOver, passed in reverse order.
		Instance<UIManager>.instance.Rise(overPlane, opPlane);
	}

	public void PlayBgm(string variationName)
	{
		// Fire-and-forget, so bgmSource and delaySoundTime are left unchanged.
		MasterAudio.PlaySoundAndForget("背景音乐", 1f, null, 0f, variationName);
	}

	public void PlayBgm()
	{
		if (pauseBgm)
		{
			return;
		}
		// The variation is chosen by the current Spawn's GetBgm, which requires spawn to be
		// non-null.
		PlaySoundResult playSoundResult = MasterAudio.PlaySound("背景音乐", 1f, null, 0f, GetCurrentWaveSpawn().GetBgm());
		if (playSoundResult != null)
		{
			// Seeks to the saved offset, then clears it so later plays start from the beginning.
			playSoundResult.ActingVariation.VarAudio.time = delaySoundTime;
			delaySoundTime = 0f;
			bgmSource = playSoundResult.ActingVariation.VarAudio;
		}
	}
}
