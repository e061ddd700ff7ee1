/*
 * Drives the knight's game rules through its state-machine actions and checks what they do: hit
 * damage and immunity, shield blocks, trap boots, experience and levels, healing caps,
 * resurrection, skeleton pickup and throw, bought powers, game-over panels and the move slider.
 * Each test loads a fresh scene with Load. It then runs actions from their own states with
 * Host.Fsm or Host.Act and advances time with Engine.Run before asserting. Hit, Buy and Skeleton
 * build the shared fixtures, while Played and At read back the sound log and panel positions.
 * Static state such as Entered.count and the sound log carries over between tests, which is why
 * the host assembly turns off parallel test runs.
 */
using System.Linq;
using DarkTonic.MasterAudio;
using HutongGames.PlayMaker;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KnightTests
{
    /// <summary>
    /// State action that only counts entries into its state; the counter is static, so a test
    /// resets it before reading it.
    /// </summary>
    internal class Entered : FsmStateAction
    {
        public static int count;
        public override void OnEnter() => count++;
    }

    /// <summary>
    /// Lets the scene run 0.1 s so start-up work is done, then empties the sound log so a test's
    /// counts only see sounds it caused.
    /// </summary>
    static Scene Load()
    {
        Scene scene = Scene.Load();
        Engine.Run(0.1f);
        MasterAudio.played.Clear();
        return scene;
    }

    /// <summary>
    /// ATK is negative, so -20 lowers HP by 20; the returned machine can be sent "go" again to
    /// repeat the same hit.
    /// </summary>
    static PlayMakerFSM Hit(DamageType type, float atk) =>
        Host.Act(new GameObject("enemy"), new CollidingInjury { damageType = type, ATK = atk });

    /// <summary>
    /// The merchant is shown first so the purchase can go through; the goods must hold exactly one
    /// item of type T or Single throws.
    /// </summary>
    static void Buy<T>(Scene scene) where T : Shopping
    {
        scene.manager.merchant.SetActive(true);
        Host.Act(scene.shop.AllGoods.OfType<T>().Single().gameObject, new ShoppingEffect());
    }

    /// <summary>
    /// Counts logged plays whose group matches, whatever their variation.
    /// </summary>
    static int Played(string sound) => MasterAudio.played.Count(p => p.group == sound);

    static Vector2 At(GameObject panel) => panel.GetComponent<RectTransform>().anchoredPosition;

    /// <summary>
    /// Builds a droppable skeleton at (x, -5) with physics and its own machine holding the Drop,
    /// PickSkeleton, attack and roll states; count is how many attacks it holds and eventName
    /// matches its PickSkeleton state.
    /// </summary>
    static DropBullet Skeleton(float x, int count)
    {
        var gameObject = new GameObject("skeleton");
        gameObject.transform.position = new Vector3(x, -5);
        gameObject.AddComponent<Rigidbody2D>();
        gameObject.AddComponent<BoxCollider2D>();
        DropBullet skeleton = gameObject.AddComponent<DropBullet>();
        PlayMakerFSM fsm = skeleton.playMakerFSM = gameObject.AddComponent<PlayMakerFSM>();
        skeleton.count = count;
        skeleton.eventName = "PickSkeleton";
        fsm.AddState("Drop", new SetDrop());
        fsm.AddState("PickSkeleton", new SetPlayerSkeleton());
        fsm.AddState("attack", new FatKnight.CreatSkeletonBulletACtion { prefad = GameObject.Prefab("bone") });
        fsm.AddState("roll", new FatKnight.RollSkeletonAction());
        foreach (string name in new[] { "Drop", "PickSkeleton", "attack", "roll" })
        {
            fsm.AddTransition(null, name, name);
        }
        return skeleton;
    }

    [Fact]
    public void HitHurtsWithSoundFlashAndBarThenShortImmunity()
    {
        Scene scene = Load();
        FatKnight knight = scene.knight;
        // A new material lets Assert.Same tell the flash material apart from any other.
        Material damage = knight.changeColor.damage = new Material();
        PlayMakerFSM hit = Hit(DamageType.Normal, -20);
        Assert.Equal(80, knight.HP);
        Assert.Equal(1, Played("主角受伤瞬间"));
        Assert.Same(damage, knight.GetComponent<SpriteRenderer>().material);
        Engine.Run(0.6f);
        // 80 of 100 HP gives a fill of 0.8.
        Assert.Equal(0.8f, PlayerHPBar.instance.hp.fillAmount, 4);
        Assert.Null(knight.GetComponent<SpriteRenderer>().material);
        // 0.6 s after the first hit the knight is still immune, so this hit changes nothing; 0.12
        // s more ends the immunity and the same action takes another 20.
        hit.SendEvent("go");
        Assert.Equal(80, knight.HP);
        Engine.Run(0.12f);
        hit.SendEvent("go");
        Assert.Equal(60, knight.HP);
    }

    [Fact]
    public void ShieldBlocksOneHitInTenAndNegativeEffectsWhileUp()
    {
        Scene scene = Load();
        Buy<ShieldBlockShopping>(scene);
        FatKnight knight = scene.knight;
        PlayMakerFSM hit = Host.Fsm(knight.gameObject, new FsmStateAction[] { new SetAvoidInjury(), new CollidingInjury { damageType = DamageType.Normal, ATK = 0 } });
        // A fixed seed makes the number of rolls repeatable; 700 to 1400 tries for 100 blocks
        // allows about one block in ten.
        Random.InitState(5);
        int hits = 0;
        // The loop stops once the shield's told list holds 100 entries, one per blocked hit.
        while (knight.shiled.told.Count < 100)
        {
            hit.SendEvent("go");
            hits++;
        }
        Assert.InRange(hits, 700, 1400);
        // Every hit but the blocked ones plays the hurt sound, so sounds equal hits minus blocks.
        Assert.Equal(hits - 100, Played("主角受伤瞬间"));
        Host.Act(new GameObject("witch"), new NegativeEffects { eventName = "left" });
        // Right after the blocks the negative effect is ignored and the knight stays idle; 1.1 s
        // later it lands and the knight enters left.
        Assert.Equal("idle", scene.knightFsm.State());
        Engine.Run(1.1f);
        Host.Act(new GameObject("witch"), new NegativeEffects { eventName = "left" });
        Assert.Equal("left", scene.knightFsm.State());
    }

    [Fact]
    public void GoldenBootsMakeOnlyTrapsHarmless()
    {
        Scene scene = Load();
        PlayMakerFSM trap = Hit(DamageType.Trap, -20);
        Assert.Equal(80, scene.knight.HP);
        // Waiting 0.8 s clears the hit immunity, so the unchanged HP after the next trap comes
        // from the boots alone.
        Engine.Run(0.8f);
        Buy<GoldenBootShopping>(scene);
        Assert.True(scene.knight.immuneTrap.enabled);
        trap.SendEvent("go");
        Assert.Equal(80, scene.knight.HP);
        Hit(DamageType.Normal, -20);
        Assert.Equal(60, scene.knight.HP);
    }

    [Fact]
    public void LaserHurtsTheKnightItTouchesByTen()
    {
        Scene scene = Load();
        var laser = new GameObject("laser");
        // The trigger is placed on the knight so it overlaps at once.
        laser.transform.position = scene.knight.transform.position;
        laser.AddComponent<BoxCollider2D>().isTrigger = true;
        Host.Act(laser, new Boss4Laser { laserCon = new GameObject("con"), laser = new GameObject("ray").transform, hitPoint = new GameObject("point").transform, hit = new GameObject("hit") });
        Engine.Run(0.1f);
        Assert.Equal(90, scene.knight.HP);
        // Staying in the laser costs another 10 once the immunity from the first touch has passed.
        Engine.Run(0.7f);
        Assert.Equal(80, scene.knight.HP);
    }

    [Fact]
    public void ThreeExpRaiseTheFirstLevelWithSoundAndBar()
    {
        Scene scene = Load();
        PlayerExpBar bar = PlayerExpBar.instance;
        PlayMakerFSM kill = Host.Act(new GameObject("slime"), new GetExp { exp = 2 });
        Engine.Run(0.2f);
        // 2 of the 3 exp that level 1 needs.
        Assert.Equal(2 / 3f, bar.image.fillAmount, 4);
        Assert.Equal("1", bar.text.text);
        // 2 more makes 4: 3 buy level 2 and 1 is left of the 6 that level needs, so the fill is
        // 1/6.
        kill.SendEvent("go");
        Engine.Run(0.2f);
        Assert.Equal(2, scene.knight.level);
        Assert.Equal("2", bar.text.text);
        Assert.Equal(1 / 6f, bar.image.fillAmount, 4);
        Assert.Equal(1, Played("主角升级瞬间"));
        Assert.Equal(new[] { "LevelUp" }, scene.knight.LevelUp.told);
    }

    [Fact]
    public void LevelsNeedThreeSixThenTenExpEach()
    {
        Scene scene = Load();
        // 20 exp pays 3, 6 and 10 to reach level 4, leaving 1; each of the three level-ups plays
        // one sound.
        Host.Act(new GameObject("boss"), new GetExp { exp = 20 });
        Assert.Equal(4, scene.knight.level);
        Assert.Equal(1, scene.knight.exp);
        Assert.Equal(3, Played("主角升级瞬间"));
        // 1 + 9 = 10 is exactly the next cost, so level 5 starts at 0 and level 4 also needs 10.
        Host.Act(new GameObject("slime"), new GetExp { exp = 9 });
        Assert.Equal(5, scene.knight.level);
        Assert.Equal(0, scene.knight.exp);
    }

    [Fact]
    public void HealCapsAtMaxHpOrTwiceItWithArmour()
    {
        Scene scene = Load();
        FatKnight knight = scene.knight;
        Image second = PlayerHPBar.instance.hp_2;
        knight.HP = 30;
        Host.Act(new GameObject("potion"), new Heal { number = 50 });
        Assert.Equal(80, knight.HP);
        // The ham is bought straight from its shop object; HP stops at 100, the maximum.
        Host.Act(scene.shop.Ham.gameObject, new ShoppingEffect());
        Assert.Equal(100, knight.HP);
        // Armour raises the cap to 200 and fills HP to it; the second bar shows HP above 100, so
        // 200 fills it.
        Host.Act(new GameObject("armor"), new ArmorEffect());
        Engine.Run(0.2f);
        Assert.Equal(200, knight.HP);
        Assert.True(second.gameObject.activeSelf);
        Assert.Equal(1, second.fillAmount, 4);
        Hit(DamageType.Normal, -50);
        Engine.Run(0.2f);
        // 150 HP leaves 50 of the second bar's 100, a fill of 0.5.
        Assert.Equal(0.5f, second.fillAmount, 4);
        // 150 + 80 would pass 200, so HP stops at 200.
        Host.Act(new GameObject("potion"), new Heal { number = 80 });
        Assert.Equal(200, knight.HP);
        Host.Act(new GameObject("suck"), new BloodReturn());
        Assert.Equal(new[] { "BloodReturn" }, knight.bloodReturn.told);
    }

    [Fact]
    public void DeathResurrectsOnceWithThePowerThenGameOver()
    {
        Scene scene = Load();
        Buy<ResurrectionShopping>(scene);
        // 150 damage takes 100 HP below zero; the bought power brings the knight back at 100 and
        // is spent.
        Hit(DamageType.Normal, -150);
        Assert.Equal(100, scene.knight.HP);
        Assert.Equal("idle", scene.knightFsm.State());
        Assert.False(scene.attackManager.resurrection);
        // Waits out the hit immunity so the second hit lands.
        Engine.Run(0.6f);
        Hit(DamageType.Normal, -150);
        Assert.Equal("gameOver", scene.knightFsm.State());
        // With the power spent, HP stays at 100 - 150 = -50.
        Assert.Equal(-50, scene.knight.HP);
        Assert.Equal(("背景音乐", "游戏结束背景音乐"), MasterAudio.played.Last());
    }

    [Fact]
    public void KnightPicksUpSkeletonInFrontThrowsAndRollsIt()
    {
        Scene scene = Load();
        DropBullet skeleton = Skeleton(-1.5f, 2);
        // Lets physics run first; the next test shows a pick before any step finds nothing.
        Engine.Run(0.1f);
        PlayMakerFSM knight = scene.knightFsm;
        knight.SendEvent("pick");
        Assert.Same(scene.knight.skeletonTransform, skeleton.transform.parent);
        Assert.Equal(scene.knight.transform.position, skeleton.transform.position);
        Assert.True(skeleton.GetComponent<Rigidbody2D>().isKinematic);
        Assert.Equal("idle", knight.State());
        knight.SendEvent("throw");
        Assert.Equal(1, skeleton.count);
        Assert.Equal(new Vector3(-0.2f, -4.7f), Object.FindObjectsOfType<Transform>().Single(t => t.name == "bone(Clone)").position);
        skeleton.playMakerFSM.SendEvent("roll");
        Assert.Null(skeleton.transform.parent);
        Assert.Equal(new Vector3(0, -5.2f), skeleton.transform.position);
        Assert.True(skeleton.GetComponent<BoxCollider2D>().isTrigger);
        knight.SendEvent("throw");
        Assert.Equal("drop", knight.State());
    }

    [Fact]
    public void SkeletonIsDroppedWhileItHasAttacksAndDestroyedWhenUsedUp()
    {
        Scene scene = Load();
        DropBullet skeleton = Skeleton(-1.5f, 1);
        Skeleton(2.5f, 1);
        PlayMakerFSM knight = scene.knightFsm;
        // No physics step has run yet, so this pick holds nothing.
        knight.SendEvent("pick");
        Assert.Null(skeleton.transform.parent);
        Engine.Run(0.1f);
        knight.SendEvent("pick");
        Assert.NotNull(skeleton.transform.parent);
        knight.SendEvent("drop");
        // The drop completes on moveOver: a skeleton with attacks left goes back to its Drop state
        // with physics on.
        knight.SendEvent("moveOver");
        Assert.Null(skeleton.transform.parent);
        Assert.True(skeleton.isDrop);
        Assert.Equal("Drop", skeleton.playMakerFSM.State());
        Assert.False(skeleton.GetComponent<Rigidbody2D>().isKinematic);
        // Nothing is held, so the count is untouched.
        knight.SendEvent("throw");
        Assert.Equal(1, skeleton.count);
        knight.SendEvent("pick");
        // The first throw spends the last attack; the second has nothing to throw and sends the
        // knight to drop.
        knight.SendEvent("throw");
        knight.SendEvent("throw");
        Assert.Equal("drop", knight.State());
        knight.SendEvent("moveOver");
        // One frame later the used-up skeleton is destroyed, leaving only the one at 2.5.
        Engine.Run(0.02f);
        Assert.Single(Object.FindObjectsOfType<DropBullet>());
    }

    [Fact]
    public void BoughtPowersChangePenetrateAndRideTime()
    {
        Scene scene = Load();
        var bullet = new GameObject("bullet");
        // Each Host.Act needs its own action, so a local factory builds one per call; True and
        // False are the events the check sends.
        FsmStateAction Penetrate() => new AttackManager.Penetrate { True = new FsmEvent("pierce"), False = new FsmEvent("stop") };
        // Each call adds a new machine to the same bullet, and State shows which event the action
        // sent.
        Assert.Equal("stop", Host.Act(bullet, Penetrate(), "pierce", "stop").State());
        Buy<PiercingSkullShopping>(scene);
        Assert.Equal("pierce", Host.Act(bullet, Penetrate(), "pierce", "stop").State());
        PlayMakerFSM knight = scene.knightFsm;
        knight.SendEvent("ride");
        // Riding ends between 4.9 and 5.1 s; after the second purchase it ends between 9.9 and
        // 10.1 s, twice as long.
        Engine.Run(4.9f);
        Assert.Equal("ride", knight.State());
        Engine.Run(0.2f);
        Assert.Equal("idle", knight.State());
        Buy<DoubleRideShopping>(scene);
        knight.SendEvent("ride");
        Engine.Run(9.9f);
        Assert.Equal("ride", knight.State());
        Engine.Run(0.2f);
        Assert.Equal("idle", knight.State());
    }

    [Fact]
    public void SwordSpikeAndLandingGoodsSetKnightVariables()
    {
        Scene scene = Load();
        Buy<BigSwordShopping>(scene);
        Buy<SpikeShopping>(scene);
        Buy<LandingAttackShopping>(scene);
        // All three purchases write to the knight's machine variables, read here by name.
        FsmVariables variables = scene.knightFsm.FsmVariables;
        Assert.Equal(2, variables.GetFsmFloat("attackDistance").Value);
        Assert.Equal("Claymore", variables.GetFsmString("attackTrigger").Value);
        Assert.Equal(15, variables.GetFsmFloat("ATk").Value);
        Assert.True(variables.GetFsmBool("Accumulate").Value);
        Assert.Equal(1, variables.GetFsmFloat("buttPier").Value);
    }

    [Fact]
    public void GameOverDropsToOverPanelAndRestartBringsPlayBack()
    {
        Scene scene = Load();
        GameObject play = scene.manager.opPlane, over = scene.manager.overPlane;
        Host.Act(new GameObject("death"), new GameOver());
        Assert.Equal(("背景音乐", "游戏结束背景音乐"), MasterAudio.played.Single());
        // The over panel appears between 0.4 and 1.1 s after the action.
        Engine.Run(0.4f);
        Assert.False(over.activeSelf);
        Engine.Run(0.7f);
        Assert.True(over.activeSelf);
        Assert.False(play.activeSelf);
        Assert.Equal(Vector2.zero, At(over));
        // The play panel has moved down by 1080 while the over panel sits at the centre.
        Assert.Equal(new Vector2(0, -1080), At(play));
        Host.Act(new GameObject("restart"), new GameRestart());
        Assert.Equal(("背景音乐", "Forest"), MasterAudio.played.Last());
        Engine.Run(0.6f);
        Assert.True(play.activeSelf);
        Assert.False(over.activeSelf);
        Assert.Equal(Vector2.zero, At(play));
        // Restart swaps them: play returns to the centre and over moves up by 1080.
        Assert.Equal(new Vector2(0, 1080), At(over));
    }

    [Fact]
    public void DropAndRiseUIMoveTheirOwnPanels()
    {
        Load();
        // Plain panels outside the scene UI, so only the plane fields decide what moves.
        GameObject a = new GameObject("a"), b = new GameObject("b");
        a.AddComponent<RectTransform>();
        b.AddComponent<RectTransform>();
        b.SetActive(false);
        Host.Act(new GameObject("ui"), new DropUI { plane = a, plane_2 = b });
        Engine.Run(0.6f);
        Assert.False(a.activeSelf);
        Assert.Equal(Vector2.zero, At(b));
        // Roles are swapped: the panel passed as plane leaves upward to 1080, and plane_2 returns
        // to the centre.
        Host.Act(new GameObject("ui"), new RiseUI { plane = b, plane_2 = a });
        Engine.Run(0.6f);
        Assert.False(b.activeSelf);
        Assert.Equal(new Vector2(0, 1080), At(b));
        Assert.Equal(Vector2.zero, At(a));
    }

    [Fact]
    public void SliderSendsMoveOverThenDirectionAndMoveOverOnRelease()
    {
        Scene scene = Load();
        PlayMakerFSM knight = scene.knightFsm;
        // The first state's actions become Entered, so the count rises by one each time the
        // machine passes through that state before a new direction.
        knight.Fsm.States[0].Actions = new FsmStateAction[] { new Entered() };
        Entered.count = 0;
        MoveButton button = new GameObject("move").AddComponent<MoveButton>();
        Slider slider = button.slider = button.gameObject.AddComponent<Slider>();
        button.OnPointerDown(null);
        slider.value = 0.8f;
        Engine.Run(0.1f);
        Assert.Equal("right", knight.State());
        Assert.Equal(1, Entered.count);
        slider.value = 0.2f;
        Engine.Run(0.02f);
        Assert.Equal("left", knight.State());
        Assert.Equal(2, Entered.count);
        // After release the knight keeps its direction past 0.06 s, is idle by 0.12 s, and the
        // slider is back at its centre, 0.5.
        button.OnPointerUp(null);
        Engine.Run(0.06f);
        Assert.Equal("left", knight.State());
        Engine.Run(0.06f);
        Assert.Equal("idle", knight.State());
        Assert.Equal(0.5f, slider.value);
        // A press with the slider centred sends no direction.
        button.OnPointerDown(null);
        Engine.Run(0.1f);
        Assert.Equal("idle", knight.State());
        slider.value = 0.8f;
        Engine.Run(0.02f);
        // Turning the button off while held off centre leaves the knight idle.
        button.gameObject.SetActive(false);
        Engine.Run(0.2f);
        Assert.Equal("idle", knight.State());
    }
}
