/*
 * Drives combat, drops, the shop and enemy actions through the scene Scene.Load builds. Helpers
 * place prefab foes, trigger boxes and small FSMs at offsets from the knight; a test then sends
 * events to the knight's FSM or runs frames with Engine.Run and checks HP, FSM states, clone
 * counts and shop state. Most tests run one 0.02 s frame before acting, and Random.InitState fixes
 * the seed where drops or shop contents are random.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DarkTonic.MasterAudio;
using HutongGames.PlayMaker;
using TMPro;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class CombatTests
{
    // xunit makes an instance per test: each starts with a fresh scene
    Scene s = Scene.Load();

    /// <summary>
    /// Offsets from the knight's current position, so tests do not depend on where the scene puts
    /// it.
    /// </summary>
    Vector3 P(float x, float y = 0) => s.knight.transform.position + new Vector3(x, y);

    /// <summary>
    /// turn is a yaw, so 180 faces the copy the other way; this Instantiate overload also loads the
    /// copy into the running scene.
    /// </summary>
    Enemy Foe(string name, float x, float turn = 0) => Object.Instantiate(s.prefabs[name], P(x), Quaternion.Euler(0, turn, 0)).GetComponent<Enemy>();

    /// <summary>
    /// A trigger 1 high and w wide, centred at the offset, whose name and tag are both the given
    /// tag.
    /// </summary>
    GameObject Box(string tag, float x, float w = 1, float y = 0)
    {
        var o = new GameObject(tag) { tag = tag };
        o.transform.position = P(x, y);
        var c = o.AddComponent<BoxCollider2D>();
        c.isTrigger = true;
        c.size = new Vector2(w, 1);
        return o;
    }

    PlayMakerFSM Shot<T>(float x) where T : MonoBehaviour, new()
    {
        var o = Box("shot", x);
        var f = Host.Act(o, new FsmStateAction(), "Destory", "BeatDownLeft", "BeatDownRight");
        // T is only known to be a MonoBehaviour, so its playMakerFSM field is set by reflection;
        // the FSM's states Destory, BeatDownLeft and BeatDownRight show how the shot was handled.
        typeof(T).GetField("playMakerFSM").SetValue(o.AddComponent<T>(), f);
        return f;
    }

    /// <summary>
    /// Arms the sword with "go", then places the shot in its reach and runs one frame; the sword
    /// must reach "over" in that frame, and the caller reads the shot's state.
    /// </summary>
    PlayMakerFSM Hit<T>(PlayMakerFSM sword, float x) where T : MonoBehaviour, new()
    {
        sword.SendEvent("go");
        var shot = Shot<T>(x);
        Engine.Run(0.02f);
        Assert.Equal("over", sword.State());
        return shot;
    }

    /// <summary>
    /// Counts copies by the "(Clone)" suffix Instantiate appends to names.
    /// </summary>
    static int Clones(string name) => Object.FindObjectsOfType<Transform>().Count(t => t.name == name + "(Clone)");

    /// <summary>
    /// Runs the action 40 times on one object and counts only clones made since, so earlier drops
    /// do not count.
    /// </summary>
    int Drops(Func<FsmStateAction> action, string name)
    {
        int before = Clones(name);
        var foe = new GameObject();
        for (int i = 0; i < 40; i++) Host.Act(foe, action());
        return Clones(name) - before;
    }

    /// <summary>
    /// The goods on display, including Ham and Armor, which are not in AllGoods.
    /// </summary>
    Shopping[] Shown() => s.shop.AllGoods.Append(s.shop.Ham).Append(s.shop.Armor).Where(g => g.gameObject.activeSelf).ToArray();

    /// <summary>
    /// Select, then Buy, the order the merchant test also uses.
    /// </summary>
    static void Buy(Shopping good)
    {
        good.playMakerFSM.SendEvent("Select");
        good.playMakerFSM.SendEvent("Buy");
    }

    /// <summary>
    /// The beam collider has offset 1 and width 2, so it spans local x 0 to 2, and the hit point
    /// sits at its end, local x 2.
    /// </summary>
    PlayMakerFSM Laser(float x)
    {
        var con = new GameObject("laserCon");
        con.transform.position = P(x);
        var beam = new GameObject("laser");
        beam.transform.SetParent(con.transform, false);
        var box = beam.AddComponent<BoxCollider2D>();
        (box.offset, box.size) = (new Vector2(1, 0), new Vector2(2, 0.2f));
        var tip = new GameObject("hitPoint").transform;
        tip.SetParent(beam.transform, false);
        tip.localPosition = new Vector3(2, 0);
        return Host.Act(Box("boss4", x, 12), new Boss4Laser { laserCon = con, laser = beam.transform, hitPoint = tip, hit = new GameObject() }, "FINISHED");
    }

    [Fact]
    public void SwordKillsEnemyInReachOnTheFacedSide()
    {
        Engine.Run(0.02f);
        int amount = s.manager.enemyAmount;
        // The witches at -2 and -3 are on the same side and the one at 2 on the other; only the
        // one at -2 is expected to die, so reach ends between 2 and 3.
        Enemy front = Foe("witch", -2), back = Foe("witch", 2), far = Foe("witch", -3);
        s.knightFsm.SendEvent("attack");
        Assert.Equal(new[] { 0f, 10, 10 }, new[] { front.HP, back.HP, far.HP });
        Assert.Equal("death", front.playMakerFSM.State());
        // The kill lowers enemyAmount by one.
        Assert.Equal(amount - 1, s.manager.enemyAmount);
    }

    [Fact]
    public void SwordHurtsGiantOnlyFromBehindAndBoss3ShieldBlocks()
    {
        Engine.Run(0.02f);
        Enemy[] giants = { Foe("fatGiantB", -2), Foe("fatGiantB", -2, 180), Foe("fatGiantB", 2), Foe("fatGiantB", 2, 180) };
        var boss = (Boss3)Foe("boss3", -2);
        boss.avoidInjury = true;
        // One attack, then the knight turns to 180 and attacks the other side.
        s.knightFsm.SendEvent("attack");
        s.knight.transform.rotation = Quaternion.Euler(0, 180, 0);
        s.knightFsm.SendEvent("attack");
        // Of each pair only one giant loses its HP: the one at -2 with yaw 0 and the one at 2 with
        // yaw 180.
        Assert.Equal(new[] { 0f, 10, 10, 0 }, giants.Select(g => g.HP));
        Assert.Equal(10, boss.HP);
        // Boss3 with avoidInjury keeps its HP, and its shield is told "Shiled" once.
        Assert.Equal(new[] { "Shiled" }, boss.shiled.told);
    }

    [Fact]
    public void ThrownWindAndFartAttacksHitByTheirOwnRules()
    {
        Engine.Run(0.02f);
        Enemy[] foes = { Foe("fatGiantB", 30, 180), Foe("fatGiantB", 39.6f), Foe("fatGiantB", 40.4f), Foe("witch", 50), Foe("witch", 50) };
        // The second witch on layer 0 is expected to be spared by the fart, so that attack picks
        // targets by layer.
        foes[4].gameObject.layer = 0;
        var stone = Box("stone", 30);
        stone.transform.rotation = Quaternion.Euler(0, 180, 0);
        var thrown = Host.Act(stone, new DamageByPhysics2d { ATK = 4, fsmEvent = new FsmEvent("hit") }, "hit");
        Host.Act(Box("wind", 40, 2), new WindAttack { ATK = 4 });
        Host.Act(Box("fart", 50, 1, 1), new FartAttack());
        Engine.Run(0.02f);
        // ATK 4 takes 10 to 6 for the stone-hit giant and the wind-hit giant at 39.6; the giant at
        // 40.4 is untouched, the witch on its prefab layer drops to -20 and the layer 0 witch
        // stays at 10.
        Assert.Equal(new[] { 6f, 6, 10, -20, 10 }, foes.Select(e => e.HP));
        Assert.Equal("hit", thrown.State());
    }

    [Fact]
    public void BeatDownDestroysBulletSendsBeatDownBulletBackAndBlastsBomb()
    {
        Engine.Run(0.02f);
        var sword = Host.Act(Box("sword", 30), new BeatDown { over = new FsmEvent("over") }, "over");
        // A plain Bullet is destroyed.
        Assert.Equal("Destory", Hit<Bullet>(sword, 30).State());
        var back = Hit<BeatDownBullet>(sword, 30);
        Assert.Equal("BeatDownLeft", back.State());
        // A BeatDownBullet is sent left and loses its BeatDownBullet component.
        Assert.Null(back.GetComponent<BeatDownBullet>());
        // A Bomb is destroyed as well.
        Assert.Equal("Destory", Hit<Bomb>(sword, 30).State());
    }

    [Fact]
    public void BeatDownSendsBulletTheWayItFacesAndShowsBoss3Shield()
    {
        Engine.Run(0.02f);
        var sword = Box("sword", 30);
        // Turned 180, the sword sends bullets right instead of left.
        sword.transform.rotation = Quaternion.Euler(0, 180, 0);
        var fsm = Host.Act(sword, new BeatDown { over = new FsmEvent("over") }, "over");
        var boss = (Boss3)Foe("boss3", 30);
        boss.avoidInjury = true;
        Engine.Run(0.02f);
        // Before any shot arrives the sword waits in act, while the boss3 next to it has been told
        // to show its shield.
        Assert.Equal("act", fsm.State());
        Assert.Equal(new[] { "Shiled" }, boss.shiled.told);
        Assert.Equal("BeatDownRight", Hit<BeatDownBullet>(fsm, 30).State());
    }

    [Fact]
    public void ReboundTurnsOnlyBulletsInFrontOnceBought()
    {
        Engine.Run(0.02f);
        PlayMakerFSM front = Shot<Bullet>(-2), back = Shot<Bullet>(0.8f);
        Host.Act(s.knight.gameObject, new ReboundAttack());
        // Before rebound is bought, ReboundAttack leaves the bullet unturned.
        Assert.Equal(0, front.transform.rotation.eulerAngles.y);
        s.attackManager.rebound = true;
        Host.Act(s.knight.gameObject, new ReboundAttack());
        // Once bought, the bullet in front at -2 turns to 180 and the one at 0.8 stays at 0.
        Assert.Equal((180f, 0f), (front.transform.rotation.eulerAngles.y, back.transform.rotation.eulerAngles.y));
    }

    [Fact]
    public void SlainEnemyDropsGoldThatTheKnightPicksUp()
    {
        Engine.Run(0.02f);
        Host.Act(Box("foe", 0), new SpawnGold());
        Engine.Run(0.1f);
        // Gold spawned at the knight's position is picked up within 0.1 s: 3 coins, and the UI
        // shows "3".
        Assert.Equal(3, s.attackManager.goldSystem.goldAmount);
        Assert.Equal("3", Gold_UI.instance.textMeshProUGUI.text);
    }

    [Fact]
    public void GoldPowersWorkOnceSwitchedOn()
    {
        // A fixed seed keeps the random drop counts reproducible.
        Random.InitState(7);
        var coin = Host.Act(new GameObject(), new AttackManager.AbsorptionGold { fsmEvent = new FsmEvent("fly") }, "fly");
        Engine.Run(0.04f);
        // With absorptionGold off the coin stays in act.
        Assert.Equal("act", coin.State());
        // Out of 40 runs, 10 to 30 drop small gold, and Suck drops nothing while switched off.
        Assert.InRange(Drops(() => new SpawnSmallGold(), "smallGold"), 10, 30);
        Assert.Equal(0, Drops(() => new Suck(), "bloodSuck"));
        Host.Act(new GameObject(), new SetSilverDrop());
        Host.Act(new GameObject(), new SetSuck());
        s.attackManager.absorptionGold = true;
        Engine.Run(0.02f);
        // Switched on, the coin flies after one frame.
        Assert.Equal("fly", coin.State());
        // Now every run drops small gold, and Suck drops in 10 to 30 of 40.
        Assert.Equal(40, Drops(() => new SpawnSmallGold(), "smallGold"));
        Assert.InRange(Drops(() => new Suck(), "bloodSuck"), 10, 30);
    }

    [Fact]
    public void MerchantOffersGoodsAndSellsTheSelectedOne()
    {
        s.attackManager.goldSystem.goldAmount = 100;
        s.manager.merchant.SetActive(true);
        Assert.True(s.shop.shoes.toggle.isOn);
        s.shop.shoes.playMakerFSM.SendEvent("Select");
        var intro = CommodityIntroduction.instance;
        // Selecting the shoes shows their name and description terms and the price 30.
        Assert.Equal(("GoldenBootShopping", "GoldenBootShoppingDes", "30"), (intro.commodityName.Term, intro.commodityDes.Term, intro.price.text));
        Assert.Same(s.shop.shoes.transform, ShopSelectBox.instance.transform.parent);
        s.shop.shoes.playMakerFSM.SendEvent("Buy");
        // 100 - 30 leaves 70 gold, and the knight's immuneTrap is enabled.
        Assert.Equal("70", Gold_UI.instance.textMeshProUGUI.text);
        Assert.True(s.knight.immuneTrap.enabled);
    }

    [Fact]
    public void GoodsStopWhenPurchasesRunOutAndBoughtOnesAreNotOfferedAgain()
    {
        var sizes = new HashSet<int>();
        for (int seed = 0; seed < 30; seed++)
        {
            // A new scene and seed for each round, so each starts with a fresh shop.
            s = Scene.Load();
            Random.InitState(seed);
            var merchant = s.manager.merchant;
            merchant.SetActive(true);
            Engine.Run(0.02f);
            // When five goods are shown two are bought, otherwise one.
            Shopping[] shown = Shown(), bought = shown.Take(shown.Length == 5 ? 2 : 1).ToArray();
            sizes.Add(shown.Length);
            Assert.Contains(s.shop.shoes, shown);
            foreach (Shopping good in bought)
            {
                Assert.NotEqual("stopped", good.playMakerFSM.State());
                Buy(good);
            }
            // After those purchases every shown good is stopped, so the purchase allowance is
            // spent.
            Assert.All(shown, g => Assert.Equal("stopped", g.playMakerFSM.State()));
            shown[0].playMakerFSM.SendEvent("Select");
            // Selecting a stopped good leaves it stopped.
            Assert.Equal("stopped", shown[0].playMakerFSM.State());
            merchant.SetActive(false);
            merchant.SetActive(true);
            // Reopening the merchant must not offer bought goods; offered ones return to idle and
            // those no longer offered stay stopped.
            Engine.Run(0.02f);
            Assert.Empty(Shown().Intersect(bought));
            Assert.All(Shown(), g => Assert.Equal("idle", g.playMakerFSM.State()));
            Assert.All(shown.Except(Shown()), g => Assert.Equal("stopped", g.playMakerFSM.State()));
        }
        // Over 30 seeds the shop shows 3, 4 and 5 goods.
        Assert.Equal(new[] { 3, 4, 5 }, sizes.OrderBy(n => n));
    }

    [Fact]
    public void HamOnlyWhenHurtArmorOnlyBelowTwiceMaxHp()
    {
        Random.InitState(3);
        (bool, bool) Offers(float hp)
        {
            s.knight.HP = hp;
            bool ham = false, armor = false;
            for (int i = 0; i < 30; i++)
            {
                s.manager.merchant.SetActive(false);
                s.manager.merchant.SetActive(true);
                ham |= s.shop.Ham.gameObject.activeSelf;
                armor |= s.shop.Armor.gameObject.activeSelf;
            }
            return (ham, armor);
        }
        // Thirty reopenings each: at HP 100 no ham but armor, at 50 both, at 200 neither.
        Assert.Equal((false, true), Offers(100));
        Assert.Equal((true, true), Offers(50));
        Assert.Equal((false, false), Offers(200));
    }

    [Fact]
    public void EachGoodTakesEffectAndAnEmptyShopShowsNothing()
    {
        s.manager.merchant.SetActive(true);
        // HP 50 lets Ham be offered.
        s.knight.HP = 50;
        foreach (Shopping good in s.shop.AllGoods.Append(s.shop.Ham).Append(s.shop.Armor))
        {
            s.manager.merchant.SetActive(false);
            s.manager.merchant.SetActive(true);
            Buy(good);
        }
        var a = s.attackManager;
        var v = s.knightFsm.FsmVariables;
        Assert.True(a.absorptionGold && a.suckSystem.suck && a.doubleRide && a.supply && a.immuneTrap && a.goldSystem.BFB && a.penetrate && a.rebound && a.resurrection && a.shield && v.GetFsmBool("Accumulate").Value);
        // The knight's FSM variables show the bought upgrades, and Ham and Armor together bring HP
        // from 50 to 200.
        Assert.Equal(new[] { 2f, 15, 1, 200 }, new[] { v.GetFsmFloat("attackDistance").Value, v.GetFsmFloat("ATk").Value, v.GetFsmFloat("buttPier").Value, s.knight.HP });
        // Gold is expected to end at -450 after every good is bought.
        Assert.Equal(-450, a.goldSystem.goldAmount);
        s.manager.merchant.SetActive(false);
        s.manager.merchant.SetActive(true);
        // With everything bought the shop offers nothing and the price text is empty.
        Assert.Empty(Shown());
        Assert.Equal("", CommodityIntroduction.instance.price.text);
    }

    [Fact]
    public void ThrownStoneStunsBoss3()
    {
        Engine.Run(0.02f);
        var boss = Foe("boss3", 30).playMakerFSM;
        // A scald state reached by a transition with no source state lets the stun show as the
        // boss's state.
        boss.AddState("scald");
        boss.AddTransition(null, "scald", "scald");
        var stone = Host.Act(Box("stone", 30), new VertigoBoss3 { fsmEvent = new FsmEvent("hit") }, "hit");
        // Only sounds played in the next frame are counted.
        MasterAudio.played.Clear();
        Engine.Run(0.02f);
        Assert.Equal(("scald", "hit"), (boss.State(), stone.State()));
        // The stone's hit sound comes before the boss's stun sound.
        Assert.Equal(new[] { "主角扔石头命中敌人瞬间", "女胖子BOSS被打眩晕瞬间" }, MasterAudio.played.Select(p => p.group));
    }

    [Fact]
    public void LaserTurnsHurtsTheKnightAndEndsAtTheFarWall()
    {
        Engine.Run(0.02f);
        PlayMakerFSM right = Laser(5), left = Laser(-5);
        var laser = (Boss4Laser)right.Fsm.ActiveState.Actions[0];
        Engine.Run(0.1f);
        // After 0.1 s the laser has taken the knight's HP to 90.
        Assert.Equal(90, s.knight.HP);
        Engine.Run(1);
        // After 1 s more the holder is turned 13 degrees about z and the beam scaled 3.5 in x: 2 ×
        // 3.5 = 7 units long.
        Assert.Equal(new Vector3(0, 0, 13), laser.laserCon.transform.rotation.eulerAngles);
        Assert.Equal(new Vector3(3.5f, 1, 1), laser.laser.localScale);
        Box("RightWall", 10);
        Box("LeftWall", -10);
        Engine.Run(0.04f);
        Assert.Equal(("act", "act"), (right.State(), left.State()));
        // The tip is 7 units from the holder along the 13 degree turn.
        Vector3 tip = laser.laserCon.transform.position + Quaternion.Euler(0, 0, 13) * new Vector3(7, 0);
        Assert.Equal(tip, laser.hit.Value.transform.position);
        // A tiny box at the tip finds the beam collider, so the collider spans the scaled beam.
        Assert.Contains(laser.laser.GetComponent<BoxCollider2D>(), Physics2D.BoxCastAll(tip, new Vector2(0.1f, 0.1f), 0, Vector2.right, 0).Select(h => h.collider));
        Box("LeftWall", 10);
        Box("RightWall", -10);
        // With the wall tags swapped, both lasers finish.
        Engine.Run(0.04f);
        Assert.Equal(("FINISHED", "FINISHED"), (right.State(), left.State()));
    }

    [Fact]
    public void PigRideStrikesEachTouchingEnemyOnce()
    {
        Engine.Run(0.02f);
        var fsm = s.prefabs["witch"].GetComponent<PlayMakerFSM>();
        fsm.AddState("flown");
        // The StrikeFly transition now leads to flown, so struck witches stay in reach and the
        // test can check that none is struck twice.
        fsm.Fsm.GlobalTransitions.Single(t => t.EventName == "StrikeFly").ToState = "flown"; // struck, it stays in reach
        Enemy[] foes = { Foe("witch", 0), Foe("witch", 0.5f), Foe("witch", -0.5f) };
        foes[2].avoidInjury = true;
        MasterAudio.played.Clear();
        s.knightFsm.SendEvent("ride");
        Engine.Run(0.2f);
        // The witch with avoidInjury stays idle.
        Assert.Equal(new[] { "flown", "flown", "idle" }, foes.Select(e => e.playMakerFSM.State()));
        Assert.Equal(2, MasterAudio.played.Count(p => p.group == "骑猪撞飞敌人瞬间"));
        // Two strikes give two ride sounds and two HitEffect copies.
        Assert.Equal(2, Clones("HitEffect"));
    }

    [Fact]
    public void BombCountsDownThreeTwoOneThenGoesOff()
    {
        var text = new GameObject("count").AddComponent<TextMeshPro>();
        text.gameObject.SetActive(false);
        var fsm = Host.Act(new GameObject("bomb"), new BombCountdown { textMeshPro = text, fsmEvent = new FsmEvent("boom") }, "boom");
        // The countdown starts at once: "3" at font size 10, with the text shown.
        Assert.Equal(("3", 10f, true), (text.text, text.fontSize, text.gameObject.activeSelf));
        Engine.Run(1.5f);
        // By 1.5 s it shows "2", by 2.5 s "1", and by 3.5 s the bomb goes off and the text is
        // hidden.
        Assert.Equal("2", text.text);
        Engine.Run(1);
        Assert.Equal(("1", "act"), (text.text, fsm.State()));
        Engine.Run(1);
        Assert.Equal(("boom", false), (fsm.State(), text.gameObject.activeSelf));
    }

    [Fact]
    public void GoldenBootDestroysTrapsItTouches()
    {
        Engine.Run(0.02f);
        s.knight.immuneTrap.enabled = true;
        Trap trap = Box("trap", 0).AddComponent<Trap>();
        trap.playMakerFSM = Host.Act(trap.gameObject, new FsmStateAction(), "DestoryTrap");
        Engine.Run(0.04f);
        // With the golden boot on, a trap touching the knight is sent DestoryTrap.
        Assert.Equal("DestoryTrap", trap.playMakerFSM.State());
    }

    [Fact]
    public void WallAndPlayerChecksTellWhatWasTouched()
    {
        Engine.Run(0.02f);
        string[] tags = { "Ground", "LeftWall", "RightWall", "Ceiling", "Enemy" };
        PlayMakerFSM[] balls = tags.Select((tag, i) =>
        {
            // Each ball shares its position, 20 + 5 × i, with a box tagged from the list.
            Box(tag, 20 + 5 * i);
            return Host.Act(Box("ball", 20 + 5 * i), new WallCollision { fsmEvent = new FsmEvent("hit") }, "hit");
        }).ToArray();
        FsmStateAction Check() => new IsPlayerCollider { True = new FsmEvent("True"), False = new FsmEvent("False") };
        PlayMakerFSM onKnight = Host.Act(Box("coin", 0, 1, 1.2f), Check(), "True", "False"), elsewhere = Host.Act(Box("coin", 20), Check(), "True", "False");
        Engine.Run(0.02f);
        // Ground, both walls and Ceiling count as walls; the Enemy box does not, so that ball
        // stays in act.
        Assert.Equal(new[] { "hit", "hit", "hit", "hit", "act" }, balls.Select(f => f.State()));
        // The coin 1.2 above the knight touches it; the one at 20 does not.
        Assert.Equal(("True", "False"), (onKnight.State(), elsewhere.State()));
    }

    [Fact]
    public void EventsReachTheKnightOnceEveryFrameOrOnContact()
    {
        string K() => s.knightFsm.State();
        Engine.Run(0.02f);
        Box("Enemy", 20);
        Host.Act(Box("spikes", 20), new SendEventToPlayerOnTrigger { eventName = "right" });
        Engine.Run(0.02f);
        // Spikes at 20 touch only the Enemy box, so the knight stays idle.
        Assert.Equal("idle", K());
        Host.Act(Box("spikes", 0), new SendEventToPlayerOnTrigger { eventName = "left" });
        Engine.Run(0.02f);
        Assert.Equal("left", K());
        Host.Act(new GameObject(), new SendEventToPlayer { eventName = "right" });
        // SendEventToPlayer sends at once, without a frame.
        Assert.Equal("right", K());
        s.knightFsm.SendEvent("moveOver");
        Engine.Run(0.04f);
        Assert.Equal("idle", K());
        Host.Act(new GameObject(), new SendEventToPlayer { eventName = "right", everyFrame = true });
        Engine.Run(0.02f);
        Assert.Equal("right", K());
        s.knightFsm.SendEvent("moveOver");
        Engine.Run(0.02f);
        // With everyFrame the event is sent again each frame, so the knight returns to right after
        // moveOver.
        Assert.Equal("right", K());
    }

    [Fact]
    public void RiddenPigBringsForest9Reinforcements()
    {
        s.manager.wave = 8;
        Engine.Run(0.02f);
        Foe("pig", 20).playMakerFSM.SendEvent("death");
        Engine.Run(6);
        // With wave set to 8, the pig's death is expected to bring a Forest BigSkeleton within 6
        // s.
        Assert.Contains(Object.FindObjectsOfType<Enemy>(), e => e.name == "Forest BigSkeleton(Clone)");
    }
}
