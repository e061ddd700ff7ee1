/*
 * Builds the attack scene's object graph for the example run and activates it. Load clears the
 * engine and builds everything under one inactive root: managers, UI, knight, merchant and monster
 * prefabs. It then activates the root, so components are only switched on after every field and
 * state machine has been given to them. Monster and Gold build placeholder prefabs out of
 * PlayMakerFSM states whose actions report to the game, and record each one in prefabs by name.
 * BuildKnight and BuildMerchant do the same for the player and shop state machines, and Good
 * builds each shop item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DarkTonic.CoreGameKit;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the attack scene: builds the objects the scene holds, inactive first, gives
/// them their fields and state machines, then activates them as a scene load does.
/// </summary>
public class Scene
{
    public AttackManager attackManager;
    public AttackSenceManager manager;
    public UIManager ui;
    public FatKnight knight;
    public PlayMakerFSM knightFsm;
    public Shop shop;
    public PlayMakerFSM merchantFsm;
    public PlayMakerFSM fabulousFsm;
    public readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

    private static readonly string[] scenes = { "Forest", "Mountain", "Cemetery", "Wilderness" };

    public static Scene Load()
    {
        // Clearing first stops objects, coroutines and tweens from an earlier Load from running
        // alongside the new scene, and restarts Time.time at 0.
        Engine.Clear();
        var scene = new Scene();
        var root = new GameObject("AttackScene");
        // Build runs entirely while the root is inactive; the root is only activated on the next
        // line, after every reference and state machine below has been assigned.
        root.SetActive(false);
        scene.Build(root.transform);
        root.SetActive(true);
        return scene;
    }

    /// <summary>An object of the scene under the given parent, with the components of the given types.</summary>
    public static GameObject Child(Transform parent, string name, params Type[] components)
    {
        var gameObject = new GameObject(name);
        // Passing false keeps the child's local position, rotation and scale instead of preserving
        // its world placement under the new parent.
        gameObject.transform.SetParent(parent, false);
        foreach (Type type in components)
        {
            // The component types are only known at run time, so the generic AddComponent is
            // closed over each type by reflection. Type.GetMethod(string) throws
            // AmbiguousMatchException if GameObject ever declares more than one public
            // AddComponent.
            typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(gameObject, null);
        }
        return gameObject;
    }

    /// <summary>A placeholder monster: an Enemy (or the given kind) with a trigger box and a state machine whose "death" state reports the death.</summary>
    public GameObject Monster(string name, Vector3 position, params FsmStateAction[] death) => Monster<Enemy>(name, position, death);

    /// <summary>
    /// The death state runs the caller's actions first, then RemoveEnemy, then a CallMethod that
    /// invokes Destroy on a K_MonoBehaviour. The report therefore always happens before the object
    /// goes. Example: with HP 10, Enemy.GetDamage(10, …) leaves HP 0 and sends "death", which
    /// reaches this state.
    /// </summary>
    public GameObject Monster<T>(string name, Vector3 position, params FsmStateAction[] death) where T : Enemy, new()
    {
        GameObject prefab = GameObject.Prefab(name);
        prefab.tag = "Enemy";
        // Every monster shares tag "Enemy" and layer 8, so any lookup by tag or layer treats all
        // of them alike.
        prefab.layer = 8;
        prefab.transform.position = position;
        prefab.AddComponent<BoxCollider2D>().isTrigger = true;
        prefab.AddComponent<SpriteRenderer>();
        prefab.AddComponent<ChangeColor>();
        T enemy = prefab.AddComponent<T>();
        enemy.HP = 10;
        PlayMakerFSM fsm = prefab.AddComponent<PlayMakerFSM>();
        fsm.AddState("idle");
        // Append keeps the caller's death actions in order ahead of the two fixed ones; an empty
        // death array yields just RemoveEnemy and Destroy.
        fsm.AddState("death", death.Append(new RemoveEnemy()).Append(new CallMethod { behaviour = prefab.AddComponent<K_MonoBehaviour>(), methodName = "Destroy" }).ToArray());
        fsm.AddTransition(null, "death", "death");
        // "StrikeFly" leads to the same death state as "death", so either event removes the
        // monster the same way.
        fsm.AddTransition(null, "StrikeFly", "death");
        // A repeated name overwrites the earlier entry; the per-scene monsters avoid this by
        // prefixing the scene name.
        prefabs[name] = prefab;
        return prefab;
    }

    private static Sprite Sprite(string name) => new Sprite { name = name };

    private void Build(Transform root)
    {
        // Side spawn points at x = ±15, on the same ground height (y = -4.5) as
        // attackManager.posotion.
        Vector3 right = new Vector3(15, -4.5f), left = new Vector3(-15, -4.5f);
        attackManager = Child(root, "AttackManager", typeof(AttackManager)).GetComponent<AttackManager>();
        // Two coin prefabs worth 3 and 1; see Gold for how each is picked up.
        attackManager.goldSystem = new AttackManager.GoldSystem { gold = Gold("gold", 3), smallGold = Gold("smallGold", 1) };
        attackManager.suckSystem = new AttackManager.SuckSystem { gameObject = GameObject.Prefab("bloodSuck") };
        attackManager.posotion = new Vector3(0, -4.5f);
        attackManager.rotation = Quaternion.identity;
        attackManager.FabulousPlane = Child(root, "FabulousPlane");
        // The plane starts hidden; its machine's "close" state, reached by the "Close" event, runs
        // BossSpawn.UpdateW.
        attackManager.FabulousPlane.SetActive(false);
        fabulousFsm = attackManager.FabulousPlane.AddComponent<PlayMakerFSM>();
        fabulousFsm.AddState("rating");
        fabulousFsm.AddState("close", new BossSpawn.UpdateW());
        fabulousFsm.AddTransition(null, "Close", "close");

        GameObject canvas = Child(root, "Canvas");
        ui = Child(canvas.transform, "UIManager", typeof(UIManager)).GetComponent<UIManager>();
        ui.bossWarning = Child(canvas.transform, "BossWarning", typeof(Image)).GetComponent<Image>();
        ui.bossWarning.gameObject.SetActive(false);
        ui.plane = Panel(canvas.transform, "GamePlane");
        Gold_UI gold = Child(canvas.transform, "Gold_UI", typeof(Gold_UI), typeof(TextMeshProUGUI)).GetComponent<Gold_UI>();
        gold.textMeshProUGUI = gold.GetComponent<TextMeshProUGUI>();
        PlayerHPBar hpBar = Child(canvas.transform, "PlayerHPBar", typeof(PlayerHPBar)).GetComponent<PlayerHPBar>();
        hpBar.hp = Child(hpBar.transform, "hp", typeof(Image)).GetComponent<Image>();
        hpBar.hp_2 = Child(hpBar.transform, "hp_2", typeof(Image)).GetComponent<Image>();
        PlayerExpBar expBar = Child(canvas.transform, "PlayerExpBar", typeof(PlayerExpBar), typeof(TextMeshProUGUI), typeof(Image)).GetComponent<PlayerExpBar>();
        expBar.text = expBar.GetComponent<TextMeshProUGUI>();
        expBar.image = expBar.GetComponent<Image>();

        BuildKnight(root);

        manager = Child(root, "AttackSenceManager", typeof(AttackSenceManager)).GetComponent<AttackSenceManager>();
        manager.bg = Child(canvas.transform, "Background", typeof(Image)).GetComponent<Image>();
        manager.shakeAnimation = (RectTransform)Panel(canvas.transform, "Shake").transform;
        manager.opPlane = Panel(canvas.transform, "OpPlane");
        manager.overPlane = Panel(canvas.transform, "OverPlane");
        manager.overPlane.SetActive(false);
        manager.merchant = BuildMerchant(canvas.transform);
        // One SceneSpawn per entry of scenes, four in all. Each has a background sprite and a bgm
        // string both named after the scene, which Program prints when a wave starts. The monster
        // prefabs are prefixed with the scene name, e.g. "Forest slime".
        manager.sceneSpawnps = scenes.Select((name, i) => new SceneSpawn
        {
            bg = Sprite(name),
            bgm = name,
            slime = Monster(name + " slime", new Vector3(0, -5.5f), new RemoveSlime()),
            Skeleton = Monster(name + " Skeleton", right, new RemoveSkeleton()),
            bigSlime = Monster(name + " bigSlime", new Vector3(0, -5.5f), new RemoveBigSlime(), new RemoveSlime(), new Division { original = LittleSlime(name), number = 2 }),
            BigSkeleton = Monster(name + " BigSkeleton", left, new RemoveBigSkeleton(), new RemoveSkeleton()),
        }).ToArray();
        // Both flowers report their death through the same RemoveCannibalFlower action.
        manager.littleCannibalFlower = Monster("littleCannibalFlower", new Vector3(8, -5), new RemoveCannibalFlower());
        manager.wildCannibals = Monster("wildCannibals", new Vector3(-8, -5), new RemoveCannibalFlower());
        // These monsters get no death actions of their own, so their death state only runs
        // RemoveEnemy and Destroy.
        manager.damageGroundMonster = Monster("damageGroundMonster", right);
        manager.witch = Monster("witch", new Vector3(20, 7));
        manager.spikeOrgan = Monster("spikeOrgan", new Vector3(0, 6));
        manager.assassin = Monster("assassin", new Vector3(0, -2), new RemoveAssassin());
        manager.pig = Monster("pig", left, new RideEvent());
        manager.masterGoblin = Monster("masterGoblin", right, new RemoveMasterGoblin());
        manager.ghoul = Monster("ghoul", left, new RemoveGhoul());
        manager.tombstoneMonster = Monster("tombstoneMonster", left, new RemoveTombstoneMonster());
        manager.fatGiantA = Monster("fatGiantA", right, new RemoveFatGiantA());
        // Monster<T> puts the given Enemy subclass on the prefab instead of a plain Enemy, so that
        // subclass's overrides of AvoidInjuryState or DirectionCheck apply.
        manager.fatGiantB = Monster<FatGiantB>("fatGiantB", right, new RemoveFatGiantB());
        manager.fieryDragon = Monster("fieryDragon", new Vector3(0, 8), new RemoveDragon());
        manager.boss2 = Monster("boss2", right);
        manager.slimeBoss = Monster("slimeBoss", right);
        manager.boss4 = Monster("boss4", right);
        manager.boss3 = Monster<Boss3>("boss3", right);
        // The boss's shiled Animator sits on the boss prefab itself, not on a child object.
        manager.boss3.GetComponent<Boss3>().shiled = manager.boss3.AddComponent<Animator>();
        // No components are added to supply here, so it carries only what GameObject.Prefab gives
        // it.
        manager.supply = GameObject.Prefab("supply");
        manager.TreasureBox = GameObject.Prefab("TreasureBox");
        manager.TreasureBox.transform.position = new Vector3(0, -4.5f);
        manager.TreasureBox.AddComponent<BoxCollider2D>();
        // The box drops with OperationType.Both and eventName "Open". Its machine only moves from
        // "closed" to "open", running OpenBox, on that event.
        DropObjects box = manager.TreasureBox.AddComponent<DropObjects>();
        box.eventName = "Open";
        box.operationType = OperationType.Both;
        box.isDrop = true;
        box.playMakerFSM = manager.TreasureBox.AddComponent<PlayMakerFSM>();
        box.playMakerFSM.AddState("closed");
        box.playMakerFSM.AddState("open", new OpenBox());
        box.playMakerFSM.AddTransition("closed", "Open", "open");
        // Patrol end points for the goblin, ghoul and fat giant A at x = ±15. These match the left
        // and right spawn points, apart from the fat giant's y of -4.
        manager.gobinPoint1 = new Vector2(-15, -4.5f);
        manager.gobinPoint2 = new Vector2(15, -4.5f);
        manager.ghoulPoint1 = new Vector2(-15, -4.5f);
        manager.ghoulPoint2 = new Vector2(15, -4.5f);
        manager.fatGiantAPoint1 = new Vector2(-15, -4);
        manager.fatGiantAPoint2 = new Vector2(15, -4);
        // PoolBoss.prefabs is static, and Engine.Clear does not reset it, so this entry outlives
        // the scene; each Build assigns it again.
        PoolBoss.prefabs["HitEffect"] = GameObject.Prefab("HitEffect");
    }

    private static GameObject Panel(Transform parent, string name)
    {
        // Child already gives the object a Transform; the added RectTransform is the one the shake
        // animation casts to.
        GameObject panel = Child(parent, name);
        panel.AddComponent<RectTransform>();
        return panel;
    }

    /// <summary>A coin: picked up when the knight touches it, it adds its value and reports it.</summary>
    private GameObject Gold(string name, int amount)
    {
        GameObject prefab = GameObject.Prefab(name);
        prefab.AddComponent<BoxCollider2D>().isTrigger = true;
        PlayMakerFSM fsm = prefab.AddComponent<PlayMakerFSM>();
        fsm.AddState("drop", new IsPlayerCollider { True = new FsmEvent("pick") });
        fsm.AddState("pick", new AddGold { amount = amount }, new RemoveGold());
        fsm.AddState("picked");
        fsm.AddTransition("drop", "pick", "pick");
        fsm.AddTransition("pick", "FINISHED", "picked");
        prefabs[name] = prefab;
        return prefab;
    }

    /// <summary>The little slimes a big slime divides into: each counts as one more enemy.</summary>
    private GameObject LittleSlime(string scene)
    {
        // Spawned at the origin; only the prefab is made here, and Division is handed it as its
        // original.
        GameObject prefab = Monster(scene + " littleSlime", Vector3.zero, new RemoveLittleSlime());
        PlayMakerFSM fsm = prefab.GetComponent<PlayMakerFSM>();
        // "born" is inserted at index 0, ahead of the idle and death states Monster added. It runs
        // AddEnemy, then FINISHED moves to idle, so each little slime adds one to the enemy count.
        fsm.Fsm.States.Insert(0, new FsmState { Name = "born", Actions = new FsmStateAction[] { new AddEnemy() } });
        fsm.AddTransition("born", "FINISHED", "idle");
        return prefab;
    }

    private void BuildKnight(Transform root)
    {
        GameObject gameObject = Child(root, "FatKnight");
        gameObject.SetActive(false);
        gameObject.tag = "Player";
        // The knight's box is 1 by 2 and not a trigger; triggers fire against it because the coins
        // and monsters have trigger boxes.
        gameObject.AddComponent<BoxCollider2D>().size = new Vector2(1, 2);
        gameObject.AddComponent<SpriteRenderer>();
        gameObject.AddComponent<ChangeColor>().color = Color.red;
        knightFsm = gameObject.AddComponent<PlayMakerFSM>();
        knight = gameObject.AddComponent<FatKnight>();
        // The knight starts at full health, 100 of 100.
        knight.MaxHp = knight.HP = 100;
        knight.bloodReturn = Child(gameObject.transform, "BloodReturn", typeof(Animator)).GetComponent<Animator>();
        knight.LevelUp = Child(gameObject.transform, "LevelUp", typeof(Animator)).GetComponent<Animator>();
        knight.shiled = Child(gameObject.transform, "Shiled", typeof(Animator)).GetComponent<Animator>();
        knight.skeletonTransform = Child(gameObject.transform, "Hand").transform;
        // The golden boot is a trigger child whose machine runs DestoryTrap. The machine starts
        // disabled, so it has no effect until something enables it.
        knight.immuneTrap = Child(gameObject.transform, "GoldenBoot", typeof(BoxCollider2D), typeof(PlayMakerFSM)).GetComponent<PlayMakerFSM>();
        knight.immuneTrap.GetComponent<BoxCollider2D>().isTrigger = true;
        knight.immuneTrap.AddState("boot", new DestoryTrap());
        knight.immuneTrap.enabled = false;

        FsmVariables variables = knightFsm.FsmVariables;
        // The attack state's CircleCast is handed the ATk and attackDistance variables from this
        // machine, given here as 10 and 1.
        variables.GetFsmFloat("ATk").Value = 10;
        variables.GetFsmFloat("attackDistance").Value = 1;
        knightFsm.AddState("idle");
        knightFsm.AddState("attack", new CircleCast { ATK = variables.GetFsmFloat("ATk"), distance = variables.GetFsmFloat("attackDistance") });
        knightFsm.AddState("pick", new OperationEvent { operationType = OperationType.Walk });
        knightFsm.AddState("hold");
        // Throwing gets the held skeleton and attacks with it. GetSkeleton's event "drop" leads to
        // the drop state, which runs DestorySkeleton.
        knightFsm.AddState("throw", new FatKnight.GetSkeleton { fsmEvent = new FsmEvent("drop") }, new SkeletonAttack());
        knightFsm.AddState("drop", new DestorySkeleton());
        // Riding lasts 5 (the DoubleRide time), after which DoubleRide raises "rideOver". The loop
        // below maps that event back to idle.
        knightFsm.AddState("ride", new RideAttack(), new AttackManager.DoubleRide { time = 5, finishEvent = new FsmEvent("rideOver") });
        knightFsm.AddState("left");
        knightFsm.AddState("right");
        // On death, AttackManager.Resurrection raises "resurrect" or "gameOver". Both events are
        // mapped below to the state of the same name.
        knightFsm.AddState("death", new AttackManager.Resurrection { True = new FsmEvent("resurrect"), False = new FsmEvent("gameOver") });
        knightFsm.AddState("resurrect", new Resurrection());
        knightFsm.AddState("gameOver", new GameOver());
        foreach (string state in new[] { "attack", "pick", "throw", "resurrect", "rideOver", "moveOver" })
        {
            // Each event here leads to the state of the same name, except "rideOver" and
            // "moveOver", which have no state of their own and lead to idle. Example: "attack" →
            // attack, "rideOver" → idle.
            knightFsm.AddTransition(null, state, state == "rideOver" || state == "moveOver" ? "idle" : state);
        }
        foreach (string state in new[] { "hold", "drop", "ride", "left", "right", "death", "gameOver" })
        {
            knightFsm.AddTransition(null, state, state);
        }
        knightFsm.AddTransition(null, "PickSkeleton", "hold");
        // Only these states return to idle on FINISHED. ride, left, right, death and gameOver stay
        // put until another event moves the knight.
        foreach (string state in new[] { "attack", "pick", "throw", "resurrect", "hold", "drop" })
        {
            knightFsm.AddTransition(state, "FINISHED", "idle");
        }
        gameObject.SetActive(true);
    }

    private GameObject BuildMerchant(Transform canvas)
    {
        GameObject merchant = Child(canvas, "Merchant");
        // The merchant starts hidden. Its machine runs CloseMrchant on the "Close" event.
        merchant.SetActive(false);
        merchantFsm = merchant.AddComponent<PlayMakerFSM>();
        merchantFsm.AddState("open");
        merchantFsm.AddState("close", new CloseMrchant());
        merchantFsm.AddTransition(null, "Close", "close");
        CommodityIntroduction introduction = Child(merchant.transform, "CommodityIntroduction", typeof(CommodityIntroduction), typeof(TextMeshProUGUI)).GetComponent<CommodityIntroduction>();
        introduction.price = introduction.GetComponent<TextMeshProUGUI>();
        introduction.commodityName = Child(introduction.transform, "Name", typeof(Localize)).GetComponent<Localize>();
        introduction.commodityDes = Child(introduction.transform, "Des", typeof(Localize)).GetComponent<Localize>();
        // The name and description objects carry both a Localize and a TextMeshProUGUI, and the
        // introduction is given both.
        introduction.Shopname = introduction.commodityName.gameObject.AddComponent<TextMeshProUGUI>();
        introduction.ShopDes = introduction.commodityDes.gameObject.AddComponent<TextMeshProUGUI>();
        Child(merchant.transform, "ShopSelectBox", typeof(ShopSelectBox));
        shop = merchant.AddComponent<Shop>();
        // Thirteen goods, each built by Good as a child of the merchant with its own toggle and
        // state machine.
        shop.AllGoods = new[]
        {
            typeof(AbsorptionGoldShopping), typeof(BigSwordShopping), typeof(BloodSuckingRing), typeof(DoubleRideShopping),
            typeof(FoodSupplyShopping), typeof(GoldenBootShopping), typeof(LandingAttackShopping), typeof(LuckyRingShopping),
            typeof(PiercingSkullShopping), typeof(ReboundAttackShopping), typeof(ResurrectionShopping), typeof(ShieldBlockShopping),
            typeof(SpikeShopping),
        }.Select(type => Good(merchant.transform, type)).ToArray();
        // shoes is the same GoldenBootShopping object that is in AllGoods, not a second copy.
        // First would throw if that type were removed from the list above.
        shop.shoes = shop.AllGoods.OfType<GoldenBootShopping>().First();
        // Ham and Armor are built the same way but are kept outside AllGoods.
        shop.Ham = Good(merchant.transform, typeof(HamShopping));
        shop.Armor = Good(merchant.transform, typeof(ArmorShopping));
        return merchant;
    }

    /// <summary>A good: selecting it shows its description and price; buying it pays, takes effect and counts a purchase.</summary>
    private static Shopping Good(Transform merchant, Type type)
    {
        // The item object carries its Shopping subclass, a Toggle and a PlayMakerFSM. The states
        // below are added to the machine that shopping.playMakerFSM holds once Reset has run.
        Shopping shopping = Child(merchant, type.Name, type, typeof(Toggle), typeof(PlayMakerFSM)).GetComponent<Shopping>();
        shopping.Reset();
        PlayMakerFSM fsm = shopping.playMakerFSM;
        fsm.AddState("idle");
        // Selecting shows the type name, the name plus "Des" as description key, and price 30.
        // Buying passes Purchase -30, the same amount with the opposite sign. Purchase then runs
        // ShoppingEffect and counts the purchase.
        fsm.AddState("select", new SetCommodityIntroduction { commodityName = type.Name, commodityDes = type.Name + "Des", price = 30 });
        fsm.AddState("buy", new Purchase { price = -30 }, new ShoppingEffect(), new Shop.AddPurchaseTimes());
        fsm.AddState("stopped");
        fsm.AddTransition("idle", "Select", "select");
        // Selecting again while already selected re-enters "select"; buy has no FINISHED
        // transition here.
        fsm.AddTransition("select", "Select", "select");
        fsm.AddTransition("select", "Buy", "buy");
        fsm.AddTransition(null, "Stop", "stopped");
        return shopping;
    }
}
