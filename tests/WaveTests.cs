/*
 * Checks the wave sequence run by the scene manager: the spawner each wave uses, its enemy count,
 * background and music across four scenes, merchant and boss waves, and the special rules of
 * single waves. Tests load a scene, jump to a wave with StartAt, advance time with Engine.Run, and
 * end waves with Kill or by repeating remove actions through Act. Music reads the latest
 * background track from the sound log, and Live finds spawned machines by their clone names.
 */
using System.IO;
using System.Linq;
using DarkTonic.MasterAudio;
using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

public class WaveTests
{
    /// <summary>
    /// Scene names in wave order, 13 waves each; wave w belongs to index (w - 1) / 13. The same
    /// names serve as background sprite and music variation.
    /// </summary>
    private static readonly string[] scenes = { "Forest", "Mountain", "Cemetery", "Wilderness" };

    /// <summary>
    /// Latest play in the background-music group as (group, variation); LINQ's Last throws if none
    /// was logged.
    /// </summary>
    private static (string, string) Music() => MasterAudio.played.Last(p => p.group == "背景音乐");

    /// <summary>
    /// Spawned copies carry the "(Clone)" suffix, so this picks only instances of the named prefab.
    /// </summary>
    private static PlayMakerFSM[] Live(string name) => Object.FindObjectsOfType<PlayMakerFSM>().Where(f => f.name == name + "(Clone)").ToArray();

    /// <summary>
    /// Sets the counter one below so the manager's own advance lands on the wanted wave; seconds is
    /// how long the scene then runs.
    /// </summary>
    private static AttackSenceManager StartAt(Scene scene, int wave, float seconds = 0.1f)
    {
        scene.manager.wave = wave - 1;
        Engine.Run(seconds);
        return scene.manager;
    }

    /// <summary>
    /// Each "go" enters the action's state again, so the action runs once per send.
    /// </summary>
    private static void Act(FsmStateAction action, int times)
    {
        PlayMakerFSM fsm = Host.Fsm(new GameObject("host"), new[] { action });
        for (int i = 0; i < times; i++)
        {
            fsm.SendEvent("go");
        }
    }

    /// <summary>
    /// Sends death to live enemies, then uses RemoveEnemy to count down whatever remains until the
    /// wave changes. Where is evaluated lazily, so once the wave moves on the remaining enemies are
    /// skipped.
    /// </summary>
    private static void Kill(int wave)
    {
        AttackSenceManager m = AttackSenceManager.instance;
        foreach (Enemy enemy in Object.FindObjectsOfType<Enemy>().Where(_ => m.wave == wave && m.enemyAmount > 0))
        {
            enemy.playMakerFSM.SendEvent("death");
        }
        while (m.wave == wave && m.enemyAmount > 0)
        {
            Act(new RemoveEnemy(), 1);
        }
    }

    [Fact]
    public void FirstWaveSpawnsFourSlimesThenASkeleton()
    {
        Scene scene = Scene.Load();
        Engine.Run(0.1f);
        Assert.Equal("Forest_1", scene.manager.GetCurrentWaveSpawn().GetType().Name);
        Assert.Equal(5, scene.manager.enemyAmount);
        // 8 s is enough for all five enemies of wave 1 to spawn.
        Engine.Run(8);
        Assert.Equal(new[] { "Forest Skeleton(Clone)", "Forest slime(Clone)" }, Object.FindObjectsOfType<Enemy>().Select(e => e.name).Distinct().OrderBy(n => n));
        Assert.Equal(5, Object.FindObjectsOfType<Enemy>().Length);
    }

    [Fact]
    public void WavesRunInOrderThroughFourScenesAndStopAfterTheLastBoss()
    {
        Scene scene = Scene.Load();
        AttackSenceManager m = scene.manager;
        // Expected enemy count at the start of each of the 52 waves; the zeros are the merchant
        // waves 6, 19, 32 and 45.
        int[] amounts = { 5, 7, 6, 7, 10, 0, 10, 11, 27, 12, 11, 15, 1, 8, 11, 10, 12, 14, 0, 11, 13, 11, 12, 13, 19, 10, 9, 13, 11, 11, 14, 0, 12, 31, 17, 19, 31, 16, 1, 9, 11, 10, 11, 13, 0, 13, 28, 15, 16, 30, 21, 4 };
        Engine.Run(0.1f);
        for (int w = 1; w <= 52; w++)
        {
            // s is the scene index, 0 for waves 1 to 13 and 3 for 40 to 52; every 13th wave is a
            // boss wave.
            int s = (w - 1) / 13;
            bool boss = w % 13 == 0;
            Assert.Equal(w, m.wave);
            // Boss waves use BossSpawn except wave 52; the others use a type named scene_wave,
            // such as Mountain_14.
            Assert.Equal(boss ? (w == 52 ? "Boss4Spawn" : "BossSpawn") : scenes[s] + "_" + w, m.GetCurrentWaveSpawn().GetType().Name);
            Assert.Equal((s, scenes[s]), (m.scene, m.bg.sprite.name));
            Assert.Equal(("背景音乐", boss ? "BOSS战斗音乐" : scenes[s]), Music());
            Assert.Equal(amounts[w - 1], m.enemyAmount);
            // Merchant waves spawn nothing; closing the merchant moves on to the next wave.
            if (w % 13 == 6)
            {
                Assert.True(m.merchant.activeSelf);
                scene.merchantFsm.SendEvent("Close");
                continue;
            }
            int before = Object.FindObjectsOfType<Enemy>().Length;
            // Boss waves get 6.1 s because the boss only appears after three two-second warnings.
            Engine.Run(boss ? 6.1f : 2.5f, 0.1f);
            Assert.True(Object.FindObjectsOfType<Enemy>().Length > before, $"wave {w} spawns");
            Kill(w);
            if (boss)
            {
                // After a boss the drop box is opened, then the merchant and rating panel are
                // closed, and the next wave starts about 2 s later.
                Object.FindObjectsOfType<DropObjects>().Single().playMakerFSM.SendEvent("Open");
                Engine.Run(4, 0.1f);
                scene.merchantFsm.SendEvent("Close");
                scene.fabulousFsm.SendEvent("Close");
                Engine.Run(2.1f, 0.1f);
            }
        }
        // After wave 52 the counter stands at 53 with no spawner, and the victory track is the
        // last music played.
        Assert.Equal(53, m.wave);
        Assert.Null(m.GetCurrentWaveSpawn());
        Assert.Equal(("背景音乐", "BOSS死掉后胜利音乐"), Music());
    }

    [Fact]
    public void FourthSlimeKilledInForest4BringsACannibalFlower()
    {
        AttackSenceManager m = StartAt(Scene.Load(), 4, 8);
        PlayMakerFSM[] slimes = Live("Forest slime");
        Assert.Equal(4, slimes.Length);
        foreach (PlayMakerFSM slime in slimes)
        {
            Assert.Empty(Live("littleCannibalFlower"));
            slime.SendEvent("death");
        }
        Assert.Single(Live("littleCannibalFlower"));
        // Wave 4 starts at 7; four deaths leave 3, so the flower does not change the count.
        Assert.Equal(3, m.enemyAmount);
    }

    [Fact]
    public void Forest12EndsEarlyOnlyIfSlimesFlowersAndSkeletonsGoBeforeTheSpikeOrgansAreOut()
    {
        // Each pair gives how long wave 12 runs before the removals and the wave expected
        // afterwards: early removals end it, but at 8.1 s it stays.
        foreach ((float time, int next) in new[] { (0.1f, 13), (8.1f, 12) })
        {
            AttackSenceManager m = StartAt(Scene.Load(), 12, time);
            // 6 + 1 + 3 removals make 10 of the wave's 15; the last skeleton decides, so the wave
            // is checked before and after it.
            Act(new RemoveSlime(), 6);
            Act(new RemoveCannibalFlower(), 1);
            Act(new RemoveSkeleton(), 2);
            Assert.Equal(12, m.wave);
            Act(new RemoveSkeleton(), 1);
            Assert.Equal(next, m.wave);
        }
    }

    [Fact]
    public void DragonAddsTwentyTwoEnemiesAndEachLittleSlimeAddsOne()
    {
        AttackSenceManager m = StartAt(Scene.Load(), 21);
        Live("fieryDragon").Single().SendEvent("death");
        // Wave 21 starts at 13; the dragon's death removes one and adds 22.
        Assert.Equal(13 + 22 - 1, m.enemyAmount);
        // A second fresh load: by 7.5 s wave 2's big slime is out, and its death removes one while
        // its two little slimes add one each.
        m = StartAt(Scene.Load(), 2, 7.5f);
        Live("Forest bigSlime").Single().SendEvent("death");
        Engine.Run(0.1f);
        Assert.Equal(2, Live("Forest littleSlime").Length);
        Assert.Equal(7 - 1 + 2, m.enemyAmount);
    }

    [Fact]
    public void Wilderness47SendsADragonAndNewMonstersWhenBothFatGiantsAreGone()
    {
        StartAt(Scene.Load(), 47, 8.5f);
        Live("fatGiantA").Single().SendEvent("death");
        Assert.Empty(Live("fieryDragon"));
        int slimes = Live("Wilderness slime").Length;
        Live("fatGiantB").Single().SendEvent("death");
        Assert.Single(Live("fieryDragon"));
        // 3.1 s after the second giant dies, more slimes are live than before.
        Engine.Run(3.1f);
        Assert.True(Live("Wilderness slime").Length > slimes);
    }

    [Fact]
    public void Mountain22BringsAKilledGoblinBackWhereItFellFourTimesOnly()
    {
        StartAt(Scene.Load(), 22, 3.1f);
        // Each round kills the first goblin listed and waits 3.1 s; the first four kills bring one
        // back where it fell, the fifth does not.
        for (int i = 0; i < 5; i++)
        {
            PlayMakerFSM goblin = Live("masterGoblin")[0];
            Vector3 at = goblin.transform.position;
            goblin.SendEvent("death");
            Engine.Run(3.1f);
            Assert.Equal(i < 4 ? 2 : 1, Live("masterGoblin").Length);
            Assert.Equal(i < 4, Live("masterGoblin").Any(g => g.transform.position == at));
        }
    }

    [Fact]
    public void MerchantWavesWaitForTheMerchantToCloseThenTheNextWaveStarts()
    {
        foreach (int w in new[] { 6, 19, 32, 45 })
        {
            Scene scene = Scene.Load();
            AttackSenceManager m = StartAt(scene, w, 5);
            // For these waves w / 13 equals (w - 1) / 13; for example, 19 / 13 = 1, which gives
            // Mountain.
            Assert.Equal(scenes[w / 13] + "_" + w, m.GetCurrentWaveSpawn().GetType().Name);
            Assert.True(m.merchant.activeSelf);
            Assert.Equal(w, m.wave);
            Assert.Empty(Object.FindObjectsOfType<Enemy>());
            scene.merchantFsm.SendEvent("Close");
            // Closing moves on at once, and the next wave's enemies are already counted.
            Assert.Equal(w + 1, m.wave);
            Assert.True(m.enemyAmount > 0);
        }
    }

    [Fact]
    public void BossWarnsThreeTimesThenItsDeathBringsBoxGoldMerchantAndRating()
    {
        Scene scene = Scene.Load();
        // With supply set, the boss box also drops one supply object.
        scene.attackManager.supply = true;
        MasterAudio.played.Clear();
        AttackSenceManager m = StartAt(scene, 13);
        // Each two-second cycle starts with one warning sound; halfway through, the banner's alpha
        // is near 0.5 and the boss is not out yet.
        for (int i = 1; i <= 3; i++)
        {
            Assert.Equal(i, MasterAudio.played.Count(p => p.group.StartsWith("BOSS战预警")));
            Engine.Run(1);
            Assert.InRange(scene.ui.bossWarning.color.a, 0.4f, 0.6f);
            Assert.Empty(Live("boss2"));
            Engine.Run(1);
        }
        Assert.False(scene.ui.bossWarning.gameObject.activeSelf);
        Live("boss2").Single().SendEvent("death");
        Assert.Equal(("背景音乐", "BOSS死掉后胜利音乐"), Music());
        Object.FindObjectsOfType<DropObjects>().Single().playMakerFSM.SendEvent("Open");
        Engine.Run(4);
        Assert.Empty(Object.FindObjectsOfType<DropObjects>());
        Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "supply(Clone)");
        // Gold counts vary, so only their bounds are checked.
        Assert.InRange(Live("smallGold").Length, 10, 14);
        Assert.InRange(Live("gold").Length, 2, 3);
        // The merchant stays closed until every piece of gold has been picked.
        foreach (PlayMakerFSM gold in Live("smallGold").Concat(Live("gold")))
        {
            Assert.True(gold.FsmVariables.GetFsmBool("jump").Value);
            Assert.False(m.merchant.activeSelf);
            gold.SendEvent("pick");
        }
        Assert.True(m.merchant.activeSelf);
        scene.merchantFsm.SendEvent("Close");
        // Once the merchant closes, the play panel hides within 0.6 s and the rating panel shows;
        // closing the rating brings play and wave 14 back within 2.1 s.
        Engine.Run(0.6f);
        Assert.False(scene.ui.plane.activeSelf);
        Assert.True(scene.attackManager.FabulousPlane.activeSelf);
        scene.fabulousFsm.SendEvent("Close");
        Engine.Run(2.1f);
        Assert.True(scene.ui.plane.activeSelf);
        Assert.Equal("Mountain_14", m.GetCurrentWaveSpawn().GetType().Name);
    }

    [Fact]
    public void WithFabulousSavedTheNextWaveComesTwoSecondsAfterTheMerchant()
    {
        string save = Path.GetTempFileName();
        try
        {
            // A save with Fabulous set skips the rating panel; the save path points at this file
            // and is put back in finally so later tests load the default.
            File.WriteAllText(save, "{\"Fabulous\":true}");
            ES3.filePath = save;
            Scene scene = Scene.Load();
            AttackSenceManager m = StartAt(scene, 26);
            scene.merchantFsm.SendEvent("Close");
            // With only the merchant closed, the next wave comes between 1.8 and 2.1 s later, and
            // no rating panel is shown.
            Engine.Run(1.8f);
            Assert.False(scene.attackManager.FabulousPlane.activeSelf);
            Assert.False(scene.ui.plane.activeSelf);
            Assert.Equal(26, m.wave);
            Engine.Run(0.3f);
            Assert.True(scene.ui.plane.activeSelf);
            Assert.Equal("Cemetery_27", m.GetCurrentWaveSpawn().GetType().Name);
        }
        finally
        {
            ES3.filePath = "SaveFile.es3";
            File.Delete(save);
        }
    }

    [Fact]
    public void LastBossWaveSendsThreeSureDropSkeletonsAgainEachTimeAllAreGone()
    {
        AttackSenceManager m = StartAt(Scene.Load(), 52, 3.1f);
        Assert.Equal(4, m.enemyAmount);
        for (int round = 0; round < 2; round++)
        {
            PlayMakerFSM[] skeletons = Live("Forest Skeleton");
            Assert.Equal(3, skeletons.Length);
            // Every skeleton carries a drop probability of 1.
            Assert.All(skeletons, s => Assert.Equal(1, s.FsmVariables.GetFsmFloat("probability").Value));
            skeletons[0].SendEvent("death");
            skeletons[1].SendEvent("death");
            // With two of the three dead, no new skeletons come.
            Engine.Run(3.1f);
            Assert.Single(Live("Forest Skeleton"));
            skeletons[2].SendEvent("death");
            Engine.Run(3.1f);
        }
        // Replacement skeletons keep the count at 4.
        Assert.Equal(4, m.enemyAmount);
    }

    [Fact]
    public void SceneMusicPausesTheWaveMusicAndResumesItOnExit()
    {
        Scene scene = Scene.Load();
        Engine.Run(0.1f);
        Assert.Equal(("背景音乐", "Forest"), Music());
        // The host gets a leave state so the test can move the machine out of the music action's
        // state.
        PlayMakerFSM shop = Host.Act(new GameObject("shop"), new PlaySceneBGM { variationName = "shop" }, "leave");
        Assert.Equal(("背景音乐", "shop"), Music());
        // A new wave starting does not replace the scene track.
        Kill(1);
        Assert.Equal(("背景音乐", "shop"), Music());
        shop.SendEvent("leave");
        Assert.Equal(("背景音乐", "Forest"), Music());
    }

    [Fact]
    public void AfterGameOverTheRestartedMusicResumesWhereItStopped()
    {
        Scene scene = Scene.Load();
        Engine.Run(0.1f);
        // Replays Forest to get the AudioSource that holds its play position.
        AudioSource bgm = MasterAudio.PlaySound("背景音乐", 1, null, 0, "Forest").ActingVariation.VarAudio;
        Engine.Run(9);
        Assert.Equal(9, bgm.time, 3);
        scene.knightFsm.SendEvent("death");
        Assert.Equal(("背景音乐", "游戏结束背景音乐"), Music());
        Host.Act(new GameObject("restart"), new GameRestart());
        Assert.Equal(("背景音乐", "Forest"), Music());
        // Restart resumes at the stopped position; only the next wave rewinds the track to 0.
        Assert.Equal(9, bgm.time, 3);
        Kill(1);
        Assert.Equal(0, bgm.time);
    }

    [Fact]
    public void VolumeToggleSendsTrueOnlyAtFullVolume()
    {
        // No scene is needed here; AudioListener.volume is global, so finally resets it to 1 for
        // later tests.
        Engine.Clear();
        try
        {
            // Only full volume sends on; 0.5 and 0 both send off.
            foreach ((float volume, string sent) in new[] { (1f, "on"), (0.5f, "off"), (0f, "off") })
            {
                AudioListener.volume = volume;
                Assert.Equal(sent, Host.Act(new GameObject("toggle"), new ToggleGameVolume { True = new FsmEvent("on"), False = new FsmEvent("off") }, "on", "off").State());
            }
        }
        finally
        {
            AudioListener.volume = 1;
        }
    }
}
