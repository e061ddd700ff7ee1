using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using HutongGames.PlayMaker;
using I2.Loc;
using Together;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;
using Xunit;
using static System.MathF;

public class ActionTests
{
    /// <summary>
    /// The names of T, F and Fail match event names that Act passes, so an action that fires one of
    /// these outputs shows it as the FSM's state.
    /// </summary>
    static readonly FsmEvent E = new("e"), T = new("True"), F = new("False"), Fail = new("Failed");
    /// <summary>
    /// Two distinct sprites, so an assertion can tell by reference which one a button shows.
    /// </summary>
    static readonly Sprite On = new(), Off = new();

    /// <summary>
    /// Without an owner the action runs on a fresh object named "o"; the strings are the event
    /// names the FSM answers.
    /// </summary>
    static PlayMakerFSM Act(FsmStateAction action, GameObject owner = null) =>
        Host.Act(owner ?? new GameObject("o"), action, "e", "Failed", "Completed", "True", "False", "FINISHED");

    /// <summary>
    /// facing is a yaw about y, so 180 turns the object to face the other way; body adds the
    /// Rigidbody2D that body-moving actions need.
    /// </summary>
    static GameObject At(float x, float y, float facing = 0, bool body = false)
    {
        var o = new GameObject("o");
        o.transform.SetPositionAndRotation(new(x, y), Quaternion.Euler(0, facing, 0));
        if (body) o.AddComponent<Rigidbody2D>();
        return o;
    }

    static Vector3 Pos(GameObject o) => o.transform.position;

    static float Yaw(GameObject o) => o.transform.rotation.eulerAngles.y;

    /// <summary>
    /// Each of the two events gets a transition with no source state, so "Open" or "Close" can be
    /// sent to a panel whatever state it is in.
    /// </summary>
    static PlayMakerFSM Panel()
    {
        PlayMakerFSM fsm = Host.Fsm(new GameObject("panel"), new FsmStateAction[0], "Open", "Close");
        fsm.AddTransition(null, "Open", "Open");
        fsm.AddTransition(null, "Close", "Close");
        return fsm;
    }

    /// <summary>
    /// The object is made inactive first: the stub's AddComponent wakes a behaviour only on an
    /// active object, so Awake runs at SetActive(true), after image, language and sprites are set.
    /// </summary>
    static SetLanguageButton Button(string language)
    {
        var o = new GameObject(language);
        o.SetActive(false);
        var b = o.AddComponent<SetLanguageButton>();
        (b.image, b._Language, b.selection, b.nchecked) = (o.AddComponent<Image>(), language, On, Off);
        o.SetActive(true);
        return b;
    }

    [Fact]
    public void LanguagePanelOpensClosesAndButtonSwitchesLanguage()
    {
        Engine.Clear();
        try
        {
            var o = new GameObject("Language");
            // Kept inactive for the same reason as in Button, so Language_UI wakes only once its
            // three panels are assigned.
            o.SetActive(false);
            var ui = o.AddComponent<Language_UI>();
            (ui.ChineseSimplified, ui.English, ui.ChineseTraditional) = (Panel(), Panel(), Panel());
            o.SetActive(true);
            // Activation opens the English panel.
            Assert.Equal("Open", ui.English.State());
            Act(new CloseLanguageUI(), o);
            SetLanguageButton english = Button("English"), chinese = Button("Chinese (Simplified)");
            // Clicking the Chinese button is expected to switch the language, give it the On
            // sprite and give the English button Off.
            chinese.OnClick();
            Assert.Equal(("Chinese (Simplified)", Off, On), (LocalizationManager.CurrentLanguage, english.image.sprite, chinese.image.sprite));
            // Reopening shows the panel for the current language and closes the English one.
            Act(new OpenLanguageUI(), o);
            Assert.Equal(("Open", "Close"), (ui.ChineseSimplified.State(), ui.English.State()));
        }
        finally
        {
            // The current language is static, so it is put back even when an assertion fails.
            LocalizationManager.CurrentLanguage = "English";
        }
    }

    /// <summary>
    /// Sets the same fill for both ad SDKs, then clears the engine and adds a new InitializAds, so
    /// the next ads are loaded under the new fill.
    /// </summary>
    static void Fill(bool fill, bool reward)
    {
        MobileAds.FillForTest(fill, reward);
        TGSDK.FillForTest(fill, reward);
        Engine.Clear();
        new GameObject("Ads").AddComponent<InitializAds>();
    }

    /// <summary>
    /// With nextFrame one 0.02 s frame runs, so loaded ads can answer before the three states are
    /// read.
    /// </summary>
    static (string, string, string) ShowAds(bool nextFrame = false)
    {
        PlayMakerFSM a = Act(new ShowInterstitial { Failed = Fail }), b = Act(new ShowRewardedVideo { Failed = Fail, Completed = new("Completed") }), c = Act(new TGSDKPlay { fsmEvent = E });
        if (nextFrame) Engine.Run(0.02f);
        return (a.State(), b.State(), c.State());
    }

    [Fact]
    public void AdsFailUnloadedRewardOnlyWatchedAndSkipOnIPhone()
    {
        try
        {
            Fill(false, false);
            // With nothing filled, both ad actions are expected to fail and TGSDKPlay to finish
            // without its event.
            Assert.Equal(("Failed", "Failed", "FINISHED"), ShowAds());
            Fill(true, true);
            // With fill and reward, the interstitial finishes, the rewarded video completes and
            // TGSDKPlay sends its event.
            Assert.Equal(("FINISHED", "Completed", "e"), ShowAds(true));
            Assert.True(InitializAds.instance.interstitial.IsLoaded());
            Fill(true, false);
            // Filled but unrewarded: the video counts as failed because it was not watched to its
            // reward.
            Assert.Equal(("FINISHED", "Failed", "FINISHED"), ShowAds(true));
            Act(new ShowBanner());
            Act(new TGSDKPlayBanner { scene = "banner" });
            Assert.Equal((true, true), (InitializAds.instance.bannerView.loaded, TGSDK.shown.Contains("banner")));
            Assert.Equal("FINISHED", Act(new TGSDKCloseBanner()).State());
            Assert.DoesNotContain("banner", TGSDK.shown);
            Fill(false, false);
            // On iPhone the same empty fill that failed above gives the success results, so ads
            // there are treated as done rather than failed.
            Application.platform = RuntimePlatform.IPhonePlayer;
            Assert.Equal(("FINISHED", "Completed", "e"), ShowAds());
            Assert.Equal("FINISHED", Act(new ShowBanner()).State());
        }
        finally
        {
            // Fill and platform are static, so both are restored even when an assertion fails.
            Fill(false, false);
            Application.platform = RuntimePlatform.Android;
        }
    }

    [Fact]
    public void AdShownAgainAnswersItsCloseOnce()
    {
        try
        {
            Fill(true, true);
            // Each ad action is shown twice on one FSM; Entered.count must equal the show number
            // after each frame, so a second show answers once, not once more for the first show's
            // close.
            foreach (FsmStateAction ad in new FsmStateAction[] { new ShowRewardedVideo { Completed = E }, new TGSDKPlay { fsmEvent = E } })
            {
                PlayMakerFSM fsm = Host.Fsm(new GameObject("o"), new[] { ad });
                fsm.AddState("e", new KnightTests.Entered());
                fsm.AddTransition(null, "e", "e");
                KnightTests.Entered.count = 0;
                for (int show = 1; show <= 2; show++)
                {
                    fsm.SendEvent("go");
                    Engine.Run(0.02f);
                    Assert.Equal(show, KnightTests.Entered.count);
                }
            }
        }
        finally
        {
            Fill(false, false);
        }
    }

    [Fact]
    public void CoinsJumpThenFlyToTheGoldBarAndThePanelFades()
    {
        Engine.Clear();
        var root = new GameObject("CoinsFly");
        var fly = root.AddComponent<DOJumpAnchorPos>();
        fly.mian = Scene.Child(root.transform, "mian", typeof(CanvasGroup));
        fly.canvasGroup = fly.mian.GetComponent<CanvasGroup>();
        fly.pos = At(8, 4).transform;
        GameObject[] coins = Enumerable.Range(0, 3).Select(i => Scene.Child(fly.mian.transform, "coin")).ToArray();
        // Coins and their panel start hidden, as GoldCoinEffect is expected to show them.
        foreach (GameObject coin in coins) coin.SetActive(false);
        fly.mian.SetActive(false);
        Act(new GoldCoinEffect(), root);
        var path = new List<Vector3>();
        // 110 frames of 0.02 s make 2.2 s; only positions of the first coin while it is visible
        // are recorded.
        for (int i = 0; i < 110; i++)
        {
            Engine.Run(0.02f);
            if (coins[0].activeSelf) path.Add(coins[0].transform.position);
        }
        // The path must rise above y 2 (the jump), pass y -3 within 5 of centre, and end within
        // 0.3 of the gold bar at (8, 4).
        Assert.Contains(path, p => p.y > 2);
        Assert.Contains(path, p => p.y == -3 && Abs(p.x) <= 5);
        Assert.True((fly.pos.position - path.Last()).magnitude < 0.3f);
        // After 1.5 s more every coin is hidden again and back at local zero, and the panel has
        // faded to alpha 0 and been hidden.
        Engine.Run(1.5f);
        Assert.All(coins, c => Assert.Equal((false, Vector3.zero), (c.activeSelf, c.transform.localPosition)));
        Assert.Equal((0f, false), (fly.canvasGroup.alpha, fly.mian.activeSelf));
    }

    [Fact]
    public void EnemiesMoveToTheKnightAndSendTheirEvents()
    {
        Scene.Load();
        GameObject walker = At(6, 0), follower = At(-6, 0, 0, true), jumper = At(6, 2, 0, true), mover = At(-3, 2, 0, true), hopper = At(0, 0, 0, true);
        PlayMakerFSM walk = Act(new MoveToPlayer { speed = 10, fsmEvent = E }, walker), sense = Act(new GetPlayerDistance { distance = 3, fsmEvent = E }, walker);
        PlayMakerFSM jump = Act(new DoJump { speed = 10 }, jumper), move = Act(new MoveToPosition2d { x = 3, y = new() { IsNone = true }, speed = 10, fsmEvent = E }, mover);
        var hop = Act(new RandomJump { y = -4 }, hopper);
        Act(new FollowPlayer { speed = 5 }, follower);
        // After 0.2 s the walker is not yet within 3 of the knight, so its distance check is still
        // running, while the jumper has risen above its start height of 2.
        Engine.Run(0.2f);
        Assert.Equal("act", sense.State());
        Assert.True(Pos(jumper).y > 2);
        // Total time is now 1.1 s: the follower at speed 5 goes from -6 to -6 + 5 × 1.1 = -0.5,
        // and the mover reaches x 3 while keeping y 2 because its y is none.
        Engine.Run(0.9f);
        Assert.Equal(("e", "e", "e", "FINISHED", "FINISHED"), (walk.State(), sense.State(), move.State(), jump.State(), hop.State()));
        Assert.InRange(Pos(walker).x, 0.7f, 1.01f);
        Assert.Equal((new Vector3(3, 2), new Vector3(0, -4), new Vector3(-0.5f, 0), -4f), (Pos(mover), Pos(jumper), Pos(follower), Pos(hopper).y));
        // The hopper's yaw shows its side: 0 when it lands left of x 0, otherwise 180.
        Assert.Equal(Pos(hopper).x < 0 ? 0 : 180, Yaw(hopper));
    }

    [Fact]
    public void EnemiesFaceSenseAndAppearByTheKnightsSide()
    {
        var scene = Scene.Load();
        string Sense(float x, float facing) => Act(new GetDistanceToPlayer { distance = 2, fsmEvent = E }, At(x, 0, facing)).State();
        float Look(float x) => Yaw(Act(new LookAtPlayer(), At(x, 0, 90)).gameObject);
        Assert.Equal((0f, 180f), (Look(3), Look(-3)));
        // The first and third checks differ only in facing, so the expected e or FINISHED depends
        // on which way the object faces as well as on distance.
        Assert.Equal(("e", "e", "FINISHED", "FINISHED"), (Sense(1.5f, 0), Sense(-1.5f, 180), Sense(1.5f, 180), Sense(3, 0)));
        string SenseX(float x) => Act(new GetDistanceToPlayerX { distance = 2, True = T, False = F }, At(x, 0)).State();
        Assert.Equal(("True", "False"), (SenseX(-1.5f), SenseX(3)));
        Vector3 Appear(float x, FsmStateAction action)
        {
            scene.knight.transform.position = new(x, 0);
            return Pos(Act(action, At(0, 0)).gameObject);
        }
        // With the knight at x 12 the assassin appears at (8, -2), and at x -12 at x -8: 4 short
        // of the knight on the side it came from.
        Assert.Equal((new Vector3(8, -2), -8f), (Appear(12, new AssassinAppear { y = -2 }), Appear(-12, new AssassinAppear()).x));
        // With the knight at x 0, twenty seeds give only -4 and 4, so the side is random.
        Assert.Equal(new[] { -4f, 4f }, Enumerable.Range(0, 20).Select(seed => { Random.InitState(seed); return Appear(0, new AssassinAppear()).x; }).Distinct().OrderBy(x => x));
        Assert.Equal(new Vector3(12, 15), Appear(20, new FlyingImpact()));
        // Tran i stands at x i with yaw i × 90, so after each jump the yaw must equal x × 90; the
        // position must also change each time, so the boss never picks the tran it already stands
        // on.
        var trans = Enumerable.Range(0, 3).Select(i => new Teleporting.Tran { position = new(i, 1), rotation = new(0, i * 90, 0), fsmEvent = E }).ToArray();
        GameObject boss = At(9, 9);
        var fsm = Act(new Teleporting { trans = trans }, boss);
        for (int i = 0; i < 20; i++)
        {
            Vector3 before = Pos(boss);
            fsm.SendEvent("go");
            Assert.Equal(("e", true, Pos(boss).x * 90), (fsm.State(), before != Pos(boss), Yaw(boss)));
        }
    }

    [Fact]
    public void BodiesMoveAndTurnByTheWayTheyFace()
    {
        Engine.Clear();
        GameObject Body() => At(0, 0, 0, true);
        GameObject up = Body(), back = At(-10.5f, 0, 180, true), push = Body(), spin = Body(), wave = Body(), sleep = Body();
        Act(new Move { direction = Vector2.up, moveSpeed = 2 }, up);
        Act(new LocalMove { moveSpeed = 8 }, back);
        Act(new MovePosition2d { moveSpeed = 2 }, push);
        Act(new WaveMove { min = -1, max = 1, speed = 5, trans = 2 }, wave);
        sleep.GetComponent<Rigidbody2D>().velocity = Vector2.right;
        PlayMakerFSM spinning = Act(new MoveRotation2d { speed = 90 }, spin), sleeping = Act(new ColliderSleep(), sleep), pumpkin = Act(new SpawnPumpkin { fsmEvent = E }, back);
        List<float> ys = new(), drops = new();
        for (int i = 0; i < 150; i++)
        {
            Engine.Run(0.02f);
            ys.Add(Pos(wave).y);
            if (pumpkin.State() == "e") drops.Add(Pos(back).x);
            pumpkin.SendEvent("go");
            // The checks run once, at i 24, after 25 frames of 0.02 s, which is 0.5 s.
            if (i != 24) continue;
            // In 0.5 s: up goes 2 × 0.5 = 1, back at speed 8 goes 4 toward +x from -10.5 because
            // it faces 180, push reaches -1, spin turns 90 × 0.5 = 45 degrees, and the sleeping
            // body stays at zero despite its velocity.
            Assert.Equal((new Vector3(0, 1), new Vector3(-6.5f, 0), new Vector3(-1, 0), 45f, Vector3.zero), (Pos(up), Pos(back), Pos(push), Round(spin.transform.rotation.eulerAngles.z, 3), Pos(sleep)));
            spinning.SendEvent("e");
            // Ending the rotation action puts z back to 0.
            Assert.Equal(0, spin.transform.rotation.eulerAngles.z);
            sleeping.SendEvent("e");
            // Woken at 0.5 s, the body keeps its velocity of 1 for the remaining 125 frames, 2.5
            // s, which gives x 2.5.
            Act(new WakeUp(), sleep);
        }
        // The wave stays between -1 and 1, and the pumpkin is expected to drop twice, each time
        // within 10.2 of centre.
        Assert.Equal((2.5f, -1f, 1f, 2, true), (Round(Pos(sleep).x, 2), Round(ys.Min()), Round(ys.Max()), drops.Count, drops.All(x => Abs(x) < 10.2f)));
    }

    [Fact]
    public void SpawnersPlaceAndTurnCopiesAndDivisionCountsSpeeds()
    {
        var scene = Scene.Load();
        scene.knight.transform.position = new(0, -4);
        var owner = At(3, 0, 180);
        Transform[] Copies(string name) => Object.FindObjectsOfType<Transform>().Where(t => t.name == name + "(Clone)").ToArray();
        Act(new CreatObjectToPlayer { original = GameObject.Prefab("aim") }, owner);
        // The owner at (3, 0) aims at the knight at (0, -4): the offset (-3, -4) has length 5, so
        // the unit direction is (-0.6, -0.8).
        Assert.Equal(new Vector3(-0.6f, -0.8f), Copies("aim")[0].rotation * Vector3.left);
        Act(new CreatCemeterySkeletonBullet { original = GameObject.Prefab("ring"), number = 6 }, owner);
        var ring = Copies("ring");
        // Six copies spaced 360 / 6 = 60 degrees apart, in spawn order.
        for (int i = 0; i < 6; i++) Assert.Equal(new Vector3(Cos(i * PI / 3), Sin(i * PI / 3)), ring[i].rotation * Vector3.right);
        // Every ring copy stands at the owner's position, with a yaw of 0 or 180.
        Assert.All(ring, t => Assert.Equal((new Vector3(3, 0), 0f), (t.position, t.rotation.eulerAngles.y % 180)));
        var stored = new FsmGameObject();
        Act(new CreateObject { prefad = GameObject.Prefab("copy"), storage = stored }, owner);
        Assert.Equal((new Vector3(3, 0), 180f), (Pos(stored.Value), Yaw(stored.Value)));
        Act(new CreatObjectOnTransform { prefad = GameObject.Prefab("child") }, owner);
        Act(new CreatObjectOnPlayer { prefad = GameObject.Prefab("drop") });
        // The child copy is parented to the owner, and the drop appears 1.4 above the knight's (0,
        // -4).
        Assert.Equal((owner.transform, new Vector3(0, -2.6f)), (Copies("child")[0].parent, Copies("drop")[0].position));
        // RestCount runs first; the three slimes are then expected to get speeds 6, 7 and 8.
        Host.Fsm(owner, new FsmStateAction[] { new Division.RestCount(), new Division { original = scene.prefabs["Forest slime"], number = 3 } }).SendEvent("go");
        var slimes = Object.FindObjectsOfType<PlayMakerFSM>().Where(f => f.name == "Forest slime(Clone)");
        Assert.Equal(new[] { 6f, 7f, 8f }, slimes.Select(f => f.FsmVariables.GetFsmFloat("Speed").Value));
    }

    [Fact]
    public void FsmHelpersCoolDownWaitAFixedStepSetDrawAndDestroy()
    {
        var scene = Scene.Load();
        PlayMakerFSM wait = Act(new global::WaitForFixedUpdate { fsmEvent = E }), cooling = Act(new CoolingTime { time = 1, fsmEvent = E });
        Engine.Run(0.01f, 0.01f);
        Assert.Equal(("act", "FINISHED"), (wait.State(), cooling.State()));
        cooling.SendEvent("go");
        Engine.Run(0.01f, 0.01f);
        // After "go" and one more step both the fixed-step wait and the cooldown answer with e.
        Assert.Equal(("e", "e"), (wait.State(), cooling.State()));
        Engine.Run(1);
        cooling.SendEvent("go");
        // With a second passed, "go" makes the cooldown finish instead.
        Assert.Equal("FINISHED", cooling.State());
        var vector = new FsmVector2();
        Canvas canvas = new GameObject("Canvas").AddComponent<Canvas>();
        Act(new NewVector2 { x = 1, y = 2, fsmVector2 = vector });
        Act(new SetCanvasSortingLayer { overrideSorting = true }, canvas.gameObject);
        Act(new OpenURL { url = "rate" });
        Assert.Equal((new Vector2(1, 2), true, "rate"), (vector.Value, canvas.overrideSorting, Application.openedURL));
        // Thirty tries each: chance 1 gives only True, and 0.5 gives both outcomes.
        string Outcomes(float p) => string.Join(",", Enumerable.Range(0, 30).Select(i => Act(new BoolEvent { fsmFloat = p, True = T, False = F }).State()).Distinct().OrderBy(s => s));
        Assert.Equal(("True", "False,True"), (Outcomes(1), Outcomes(0.5f)));
        var witch = Object.Instantiate(scene.prefabs["witch"]).GetComponent<Enemy>();
        witch.GetComponent<PlayMakerFSM>().SendEvent("death");
        Engine.Run(0.02f);
        // The death event and one frame are expected to remove the witch from the scene.
        Assert.DoesNotContain(witch, Object.FindObjectsOfType<Enemy>());
    }

    [Fact]
    public void EffectsFlashFadeShakeMoveAndPlayTheCutScene()
    {
        var scene = Scene.Load();
        var prefab = scene.Monster("target", new(-1, -0.5f));
        var change = prefab.GetComponent<ChangeColor>();
        (prefab.GetComponent<Enemy>().HP, prefab.GetComponent<SpriteRenderer>().material, change.damage, change.color) = (100, new Material(), new Material(), Color.red);
        var target = Object.Instantiate(prefab).GetComponent<SpriteRenderer>();
        Material normal = target.material;
        scene.knightFsm.SendEvent("attack");
        // 0.06 s after the hit the target wears the damage material and its green is mid-fade.
        Engine.Run(0.06f);
        Assert.Same(change.damage, target.material);
        Assert.InRange(target.color.g, 0.05f, 0.95f);
        // By 0.16 s the color and the normal material are back.
        Engine.Run(0.1f);
        Assert.Equal((Color.white, normal), (target.color, target.material));
        Act(new SetColor { color = Color.red }, target.gameObject);
        var fade = Act(new DoFade { fsmEvent = E }, target.gameObject);
        RectTransform shake = scene.manager.shakeAnimation, panel = new GameObject("panel").AddComponent<RectTransform>();
        Host.Act(new GameObject("o"), new ShakeByDOTween());
        Transform upright = Scene.Child(scene.knight.transform, "bar", typeof(NoRotation)).transform;
        // The knight is turned 180, yet the NoRotation child must keep pointing right.
        scene.knight.transform.rotation = Quaternion.Euler(0, 180, 0);
        var move = Act(new DOAnchorPos { endValue = new(100, 50) }, panel.gameObject);
        var cut = new GameObject("CutScenes").AddComponent<CutScenes>();
        (cut.playableDirector = cut.gameObject.AddComponent<PlayableDirector>()).duration = 0.9;
        var film = Act(new CutScenes.PlayCutSceneAnimation());
        Engine.Run(0.06f);
        Assert.NotEqual(Vector2.zero, shake.anchoredPosition);
        Assert.Equal(Vector3.right, upright.right);
        Engine.Run(0.1f);
        // At 0.16 s the shake is back at zero, the fade, the move and the cut scene are still
        // running, and the cut scene object is shown.
        Assert.Equal((Vector2.zero, "act", "act", "act", true), (shake.anchoredPosition, fade.State(), move.State(), film.State(), cut.gameObject.activeSelf));
        // At 1.02 s, past the 0.9 s cut scene, all three are done: the target fades to alpha 0.3
        // and the panel reaches (100, 50).
        Engine.Run(0.86f);
        Assert.Equal(("e", "FINISHED", "FINISHED"), (fade.State(), move.State(), film.State()));
        Assert.Equal((new Color(1, 0, 0, 0.3f), new Vector2(100, 50)), (target.color, panel.anchoredPosition));
    }

    [Fact]
    public void FireworksShowADifferentOneEachSecondWithItsSound()
    {
        Engine.Clear();
        var show = new GameObject("Fireworks");
        show.SetActive(false);
        var items = Enumerable.Range(0, 3).Select(i => Scene.Child(show.transform, "item")).ToList();
        foreach (GameObject item in items)
        {
            var firework = Scene.Child(item.transform, "firework", typeof(Fireworks), typeof(AudioSource)).GetComponent<Fireworks>();
            firework.audioSource = firework.GetComponent<AudioSource>();
            item.SetActive(false);
        }
        show.AddComponent<FireworksAction>().gameObjects = items.ToList();
        // Activating after gameObjects is set lets FireworksAction wake with its list.
        show.SetActive(true);
        var shown = new HashSet<GameObject>();
        for (int second = 0; second < 3; second++)
        {
            // One short first frame, then one second per step.
            Engine.Run(second == 0 ? 0.02f : 1);
            var current = Assert.Single(items, i => i.activeSelf);
            var firework = current.transform.Cast<Transform>().Single();
            // Each second exactly one item is shown, never one shown before, with its sound
            // playing and its firework within 10 across and 5 up or down.
            Assert.True(shown.Add(current) && firework.GetComponent<AudioSource>().isPlaying && Abs(firework.position.x) <= 10 && Abs(firework.position.y) <= 5);
        }
        Engine.Run(2);
        // Two more seconds still leave exactly one item shown.
        Assert.Single(items, i => i.activeSelf);
    }
}
