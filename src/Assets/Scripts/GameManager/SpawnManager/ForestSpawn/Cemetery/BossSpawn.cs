/*
 * Runs a boss stage as a chain of callbacks. Main sets the scene and plays a three-loop warning
 * before spawning the boss; UpdateWave then plays the victory sound and drops a treasure box;
 * OpenBox scatters gold from it; RemoveGold shows the merchant once every coin is gone; and
 * ClosemMrchant advances to the next wave. goldNumber is the only state shared across these steps,
 * counted up in OpenBox and down in RemoveGold.
 */
using System.Collections;
using DarkTonic.MasterAudio;
using DG.Tweening;
using HutongGames.PlayMaker;
using UnityEngine;
using UnityEngine.UI;

public class BossSpawn : Spawn
{
    private readonly GameObject boss;
    private readonly int sence;
    private int goldNumber;

    public BossSpawn(int sence, GameObject boss, int enemy)
    {
        this.sence = sence;
        this.boss = boss;
        // The constructor, not Main, sets the enemy total, so it takes effect as soon as the spawn
        // object is built.
        Instance<AttackSenceManager>.instance.enemyAmount = enemy;
    }

    public override void Main()
    {
        Instance<AttackSenceManager>.instance.scene = sence;
        Instance<UIManager>.instance.bossWarning.gameObject.SetActive(true);
        Instance<UIManager>.instance.bossWarning.color = Color.white;
        Instance<AttackSenceManager>.instance.StartCoroutine(bossAppear());
    }

    public override void UpdateWave()
    {
        Instance<AttackSenceManager>.instance.StartCoroutine(bossDeath());
    }

    public override void OpenBox(Transform transform)
    {
        Instance<AttackManager>.instance.StartCoroutine(bring(transform.position));
        IEnumerator bring(Vector3 position)
        {
            // The integer Random.Range excludes its maximum, so 10 to 14 small coins and then 2 or
            // 3 large coins are dropped, 0.2 s apart. goldNumber counts every one, so RemoveGold
            // reaches zero only after all of them are gone.
            for (int i = 0, count = Random.Range(10, 15); i < count; i++)
            {
                yield return new WaitForSeconds(0.2f);
                Object.Instantiate(
                    Instance<AttackManager>.instance.goldSystem.smallGold, position,
                    Quaternion.identity).GetComponent<PlayMakerFSM>().FsmVariables
                    .GetFsmBool("jump").Value = true;
                goldNumber++;
            }

            for (int i = 0, count = Random.Range(2, 4); i < count; i++)
            {
                yield return new WaitForSeconds(0.2f);
                Object.Instantiate(
                    Instance<AttackManager>.instance.goldSystem.gold, position,
                    Quaternion.identity).GetComponent<PlayMakerFSM>().FsmVariables
                    .GetFsmBool("jump").Value = true;
                goldNumber++;
            }

            if (Instance<AttackManager>.instance.supply)
                Object.Instantiate(Instance<AttackSenceManager>.instance.supply, transform.position,
                    Quaternion.identity);
            // The box is destroyed only after the drop finishes: 12 to 17 coins at 0.2 s each is
            // about 2.4 to 3.4 s after OpenBox.
            Object.Destroy(transform.gameObject);
        }
    }

    public override void RemoveGold()
    {
        goldNumber--;
        if (goldNumber == 0) Instance<AttackSenceManager>.instance.merchant.SetActive(true);
    }

    public override void ClosemMrchant()
    {
        Instance<UIManager>.instance.Drop();
        // Without the saved Fabulous key, the FabulousPlane is shown instead of advancing. UpdateW
        // gives a PlayMaker state a way to call the same Update.
        if (!ES3.KeyExists("Fabulous"))
            Instance<AttackManager>.instance.FabulousPlane.SetActive(true);
        else
            Update();
    }

    private static void Update()
    {
        Instance<AttackSenceManager>.instance.StartCoroutine(up());

        IEnumerator up()
        {
            yield return new WaitForSeconds(2);
            Instance<UIManager>.instance.Rise();
            Instance<AttackSenceManager>.instance.UpdateWave();
        }
    }

    public override string GetBgm()
    {
        return "BOSS战斗音乐";
    }

    /// <summary>
    ///     BOSS死亡
    /// </summary>
    internal static IEnumerator bossDeath()
    {
        yield return MasterAudio.PlaySoundAndWaitUntilFinished("背景音乐", 1, null, 0, "BOSS死掉后胜利音乐");
        Object.Instantiate(Instance<AttackSenceManager>.instance.TreasureBox);
    }

    /// <summary>
    ///     BOSS出生
    /// </summary>
    private IEnumerator bossAppear()
    {
        // The fade takes 2 s per loop over 3 loops, with the warning sound played at the start of
        // each loop, so the boss appears about 6 s after Main.
        var doCount = Instance<UIManager>.instance.bossWarning.DOFade(0, 2).SetLoops(3);
        MasterAudio.PlaySoundAndForget("BOSS战预警时候的声音循环播放3次后再出BOSS");
        yield return doCount.WaitForElapsedLoops(1);
        MasterAudio.PlaySoundAndForget("BOSS战预警时候的声音循环播放3次后再出BOSS");
        yield return doCount.WaitForElapsedLoops(2);
        MasterAudio.PlaySoundAndForget("BOSS战预警时候的声音循环播放3次后再出BOSS");
        yield return doCount.WaitForElapsedLoops(3);
        Instance<UIManager>.instance.bossWarning.gameObject.SetActive(false);
        Object.Instantiate(boss);
    }

    public class UpdateW : FsmStateAction
    {
        public override void OnEnter()
        {
            Update();
            Finish();
        }
    }
}
