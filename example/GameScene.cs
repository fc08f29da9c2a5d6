/*
 * Assembles the whole game scene in code. Gameplay.BuildPrefabs first makes the shared effect and
 * shot prefabs. Build then creates the camera, the canvases, the player, the manager objects and
 * six level prefabs, and assigns their public fields directly or by reflection through Set, Get
 * and Wire. Fields are looked up by name with Type.GetField, so a name a class does not declare as
 * a public field makes the lookup return null and the next call throw. After all explicit wiring,
 * FillTree visits every behaviour, and Fill puts a placeholder, a shared effect prefab or a
 * component into each public field still empty, so values assigned explicitly are kept.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's single scene, built in code from the real classes with each public field that the
/// code reads wired, as the engine's scene file would hold it. Objects that the code only switches
/// on and off are blank placeholders named after their field.
/// </summary>
public static class GameScene
{
    /// <summary>
    /// Layer index of all ground. The player's ground mask is built from it as 1 &lt;&lt; 8 = 256,
    /// a mask that selects only this layer, and the tutorial players receive that same mask.
    /// </summary>
    public const int GroundLayer = 8;

    /// <summary>
    /// Order matters throughout. Objects that a later step reads back by field, such as the
    /// tutorial panels, coin100Nonok and the level labels, are created before that step. FillTree
    /// runs last, so it only touches what is still empty.
    /// </summary>
    public static void Build()
    {
        // Must precede Level and FillTree. Both end in Fill, whose EffectFor hands out
        // Gameplay.Explosion, Coin, Gold, Score and Effect, and those stay null until this call.
        Gameplay.BuildPrefabs();
        // The camera's Animator is handed to InventarioManager.movimentoCamera further down.
        var camera = Make("Main Camera", null, typeof(Camera), typeof(Animator));
        Make("Obstacle").tag = "Obstacle";
        var startPosition = Make("StartPosition");
        // y = 1 puts the centre of the player's 2-unit-high collider one unit up, so its base
        // meets y = 0. That is where Gameplay.Ground puts the top of a ground strip built at its
        // parent's height.
        startPosition.transform.position = new Vector3(0, 1);
        var levelPosition = Make("LevelPosition").transform;

        // One object carries all three view components, and each view gets its own labels through
        // Wire further down.
        var views = Make("Views");
        var viewInGame = views.AddComponent<ViewInGame>();
        var viewWin = views.AddComponent<ViewWinLvl>();
        var viewGameOver = views.AddComponent<ViewGameOver>();
        var ads = Make("AdManager", null, typeof(AdmobScript));
        Make("Purchaser", null, typeof(Purchaser));

        // Main menu, level select and the canvases of the game, which the menus hide while they show.
        var menuCanvas = CanvasObject("mainMenu", null);
        var meny = menuCanvas.gameObject.AddComponent<ManagerMeny>();
        var select = CanvasObject("levelSelect", null);
        var selectLevel = select.gameObject.AddComponent<ManagerSelectLevel>();
        select.gameObject.SetActive(false);
        var allCanvas = Make("allCanvas");
        var screenGame = CanvasObject("screenGame", allCanvas.transform);
        var panels = CanvasObject("menù", allCanvas.transform);
        var anime = CanvasObject("menùAnime", allCanvas.transform);
        var gameOver = CanvasObject("gameOver", allCanvas.transform);
        var finishLevel = CanvasObject("finishLevel", allCanvas.transform);
        var tutorialCanvas = CanvasObject("tutorialCanvas", allCanvas.transform);
        var inventario = CanvasObject("inventario", allCanvas.transform);
        // The shop canvas sits at the root, outside allCanvas, and starts inactive like the level
        // select.
        var shop = CanvasObject("negozio", null);
        var buyWeapon = shop.gameObject.AddComponent<BuyWeapon>();
        shop.gameObject.SetActive(false);

        // Only the Canvas component is disabled: the objects themselves stay active, so the labels
        // and behaviours beneath them exist and can be wired and filled, while these five canvases
        // draw nothing until something enables them.
        foreach (var canvas in new[] { screenGame, anime, gameOver, finishLevel, tutorialCanvas }) canvas.enabled = false;
        var healthBar = UI("HealthBar", screenGame.transform, typeof(Image));
        // Tagged HealthBar and assigned to no field here.
        healthBar.tag = "HealthBar";

        // The player, with its twelve weapons in firing order and twelve costumes.
        var player = Make("Player", null, typeof(Rigidbody2D), typeof(Animator));
        player.tag = "Player";
        // A 1 by 2 body collider, the same size given to enemy walkers and to both tutorial
        // players.
        player.AddComponent<Collider2D>().size = new Vector2(1, 2);
        var playerControll = player.AddComponent<PlayerControll>();
        player.AddComponent<EnableRun>().beanRun = player.GetComponent<Animator>();
        playerControll.startPosition = startPosition.transform;
        // Value 1 << 8 = 256 selects only layer 8, the layer Gameplay.Ground gives every ground
        // strip and the tutorial's jump platform.
        playerControll.groundLayerMask = new LayerMask { value = 1 << GroundLayer };
        // Set explicitly because EffectFor excludes the name playerExplosion, so Fill would not
        // hand this field the shared explosion prefab.
        playerControll.playerExplosion = EngineHost.Prefab(Make("playerExplosion", null, typeof(PlayerExplosionBehaviour)));
        // Indices in allWeapons follow this array, and the numberBomb assignment below relies on
        // ShotRockets being at index 0.
        foreach (var weapon in new[] { typeof(ShotRockets), typeof(LaserShot), typeof(ThunderShot), typeof(IceShot),
                     typeof(SwordBlack), typeof(WaterCannon), typeof(FireCannon), typeof(AirCannon), typeof(Gatling),
                     typeof(TeslaWeapon), typeof(Axe), typeof(BlackHand) })
        {
            var go = Make(weapon.Name, player.transform, weapon);
            // Count is 0 only before the first Add, so only ShotRockets starts active and the
            // other eleven weapons start hidden.
            go.SetActive(playerControll.allWeapons.Count == 0);
            playerControll.allWeapons.Add(go);
        }
        playerControll.allWeapons[0].GetComponent<ShotRockets>().numberBomb = Label("numberBomb", screenGame.transform);
        // Twelve blank costume objects, item0 to item11, under the player; i == 0 leaves only
        // item0 active.
        for (int i = 0; i < 12; i++)
        {
            var item = Make("item" + i, player.transform);
            item.SetActive(i == 0);
            playerControll.allItems.Add(item);
        }
        var follow = camera.AddComponent<FollowPlayer>();
        follow.offset = new Vector3(0, 0, -10);

        var game = Make("ManageGame").AddComponent<ManageGame>();
        game.menù = panels; game.screenGame = screenGame; game.gameOver = gameOver;
        game.finishLevel = finishLevel; game.menùAnime = anime; game.tutorialCanvas = tutorialCanvas;
        game.adManager = ads;
        // All three level positions share the single LevelPosition transform, which sits at the
        // world origin because Make resets it there.
        game.positionLvl1 = game.positionLvl2 = game.positionLvl3 = levelPosition;
        game.timeLvl = Label("timeLvl", screenGame.transform);
        // Each name is both the GameObject's name and the ManageGame field it fills; Set's return
        // value is not used here.
        foreach (var name in new[] { "clessidra", "coin100ok", "coin100Nonok" }) Set(game, name, UI(name, screenGame.transform));
        // Set returns the object it stored, so each of the seven panels, panelTutorial1 to
        // panelTutorial7 under the menù canvas, is hidden in the same statement. The language loop
        // further down reads them back by these names.
        for (int i = 1; i <= 7; i++) Set(game, "panelTutorial" + i, UI("panelTutorial" + i, panels.transform)).SetActive(false);
        game.gameOverFinishLive = UI("gameOverFinishLive", gameOver.transform);
        game.gameOverAlienEscape = UI("gameOverAlienEscape", gameOver.transform);
        // Of the two game-over messages, only gameOverFinishLive starts visible.
        game.gameOverAlienEscape.SetActive(false);
        game.fuochi = Make("fuochi");
        // The fuochi component goes on the object stored in game.fuochi; its five position
        // transforms are added near the end of Build.
        var fireworks = game.fuochi.AddComponent<fuochi>();
        fireworks.fuochiArtificio = EngineHost.Prefab(Make("fireworks", null, typeof(DurationEffects)));
        var tutorialZone = Make("zonaTutorial");
        tutorialZone.SetActive(false);
        game.zonaTurorial = tutorialZone;
        game.fondoGame = Make("fondoGame");
        // Levels are built in order, so allLevel[0] holds level1. Each one is a prefab made by
        // Level.
        for (int level = 1; level <= 6; level++) game.allLevel.Add(Level(level));

        // Wire makes one label per field name under the given canvas, so a name shared by several
        // views, such as scoreLabel, gets a separate object under each canvas.
        Wire(viewInGame, screenGame.transform, "coinsLabel", "scoreLabel", "scoreGoldBean");
        Wire(viewInGame, shop.transform, "coinsShop", "scoreGoldShop");
        Wire(viewInGame, inventario.transform, "coinsInventario", "scoreGoldInventario", "coinsInventario2", "scoreGoldInventario2");
        Wire(viewGameOver, gameOver.transform, "scoreLabel", "scoreMaxLabel", "coinsLabel", "GoldLabel");
        Wire(viewWin, finishLevel.transform, "scoreLabel", "scoreMaxLabel", "coinsLabel", "goldLabel");
        playerControll.analogicoDir = UI("analogicoDir", screenGame.transform);
        // The field named text receives the label's GameObject, not its Text component.
        playerControll.text = Label("text", screenGame.transform).gameObject;

        // Comic pages: each carries an Animator, the third two AudioSources. The comic's manager sits on
        // the comic itself, so it runs while the comic shows: MenùStart hides it, Anime shows it again.
        game.fumetti = UI("fumetti", anime.transform, typeof(AudioSource));
        // The comic's own fumetti field points back at the object the manager sits on.
        var managerAnime = game.fumetti.AddComponent<ManagerAnime>();
        managerAnime.fumetti = game.fumetti;
        managerAnime.bottomSkip = UI("bottomSkip", anime.transform);
        for (int i = 0; i < 12; i++)
        {
            // Pages page1 to page12 sit under the comic and all start hidden; the page at i == 2,
            // page3, gets the two extra AudioSources.
            var page = UI("page" + (i + 1), managerAnime.fumetti.transform, typeof(Animator));
            if (i == 2) { page.AddComponent<AudioSource>(); page.AddComponent<AudioSource>(); }
            page.SetActive(false);
            managerAnime.allPageAnime.Add(page);
        }

        meny.menu = menuCanvas.gameObject;
        meny.menuSelectLevel = select.gameObject;
        meny.managerGame = game.gameObject;
        meny.allCanvas = allCanvas;
        meny.inventario = inventario;
        meny.negozio = shop.gameObject;
        meny.explosion = EngineHost.Prefab(Make("explosion", null, typeof(ExplosionBehaviour)));
        meny.requestExit = UI("requestExit", menuCanvas.transform);
        meny.requestExit.SetActive(false);
        var tutorialManager = Make("ManagerTutorial");
        tutorialManager.SetActive(false);
        var managerTutorial = tutorialManager.AddComponent<ManagerTutorial>();
        managerTutorial.fondoGame = game.fondoGame;
        // Sixteen hints, comando0 to comando15, on the tutorial canvas; Gameplay.Extras later
        // hands comando0 to comando5 to the tutorial's triggers.
        for (int i = 0; i < 16; i++) managerTutorial.comandi.Add(UI("comando" + i, tutorialCanvas.transform));
        // The comparison is by reference, so only comando7 starts active and the other fifteen
        // start hidden.
        managerTutorial.comandi.ForEach(c => c.SetActive(c == managerTutorial.comandi[7]));
        meny.managerTutorial = tutorialManager;
        meny.tutorialPlatform = tutorialZone;

        selectLevel.managarGame = game.gameObject;
        selectLevel.thisManager = select.gameObject;
        selectLevel.allCanvas = allCanvas;
        selectLevel.adManager = ads;
        selectLevel.mainMenu = menuCanvas.gameObject;
        Label("level1", select.transform);
        Wire(selectLevel, select.transform, "level2", "level3", "level4", "level5", "levelBattle", "levelInt");

        var inventory = Make("InventarioManager").AddComponent<InventarioManager>();
        inventory.inventario = inventario;
        inventory.movimentoCamera = camera.GetComponent<Animator>();
        inventory.cam = camera;
        // The level labels must already exist from the Wire call on selectLevel above, since they
        // are copied out of it here; levelBattle becomes level6.
        inventory.level2 = selectLevel.level2; inventory.level3 = selectLevel.level3;
        inventory.level4 = selectLevel.level4; inventory.level5 = selectLevel.level5;
        inventory.level6 = selectLevel.levelBattle; inventory.levelInt = selectLevel.levelInt;
        inventory.onSound = UI("onSound", menuCanvas.transform);
        inventory.inventarioNegozio = UI("inventarioNegozio", inventario.transform);
        // Twelve flags, flag0 to flag11, under the inventory canvas.
        for (int i = 0; i < 12; i++) inventory.flags.Add(UI("flag" + i, inventario.transform));

        buyWeapon.coinShop = UI("coinShop", shop.transform);
        buyWeapon.coinShop.SetActive(false);
        // For each of the four lists, eleven shop entries are named after the list plus an index 0
        // to 10, such as weapons0, making 44 objects. Only the interrogativo and blockAddress
        // entries start active. Each list is fetched from buyWeapon through Host.Get by the list's
        // name and cast to List<GameObject>.
        foreach (var list in new[] { "weapons", "interrogativo", "address", "blockAddress" })
            for (int i = 0; i < 11; i++)
            {
                var go = UI(list + i, shop.transform);
                go.SetActive(list == "interrogativo" || list == "blockAddress");
                ((List<GameObject>)Host.Get(buyWeapon, list)).Add(go);
            }

        var language = Make("LanguageController").AddComponent<LanguageController>();
        Wire(language, menuCanvas.transform, "startGame", "tutorial", "shop");
        Wire(language, meny.requestExit.transform, "domanda", "exit", "cancel");
        // Parented under coin100Nonok, which must already exist from the ManageGame wiring above.
        language.bottone100Coins = Label("bottone100Coins", game.coin100Nonok.transform).gameObject;
        Wire(language, shop.transform, "negozianteWelcome", "buttonArmi", "buttonVestiti", "buttonCoinGold", "buttonExit");
        Wire(language, inventario.transform, "exitInventory", "exitInTheGame");
        // Covers up to 21 fields, panel1Pt1 to panel7Pt3. GetField returns null for a combination
        // LanguageController does not declare as a public field, and that one is skipped. Each
        // label goes under the matching panelTutorial panel, read back from ManageGame.
        for (int i = 1; i <= 7; i++)
            foreach (var part in new[] { "Pt1", "Pt2", "Pt3" })
                if (language.GetType().GetField("panel" + i + part) != null)
                    Wire(language, Get<GameObject>(game, "panelTutorial" + i).transform, "panel" + i + part);

        // position1 to position5 on the fireworks component, each a child of the fuochi object.
        foreach (var name in new[] { "position1", "position2", "position3", "position4", "position5" })
            Set(fireworks, name, Make(name, game.fuochi.transform).transform);
        // These strings must match ManagerMeny's field names exactly, spelled postion, or GetField
        // returns null and Set throws.
        foreach (var name in new[] { "postion1", "postion2", "postion3", "postion4" })
            Set(meny, name, Make(name, menuCanvas.transform).transform);

        // Builds the tutorial platform and the joystick player. The player's ground mask and the
        // hint list are passed along, so the tutorial players and triggers share them.
        Gameplay.Extras(tutorialZone, screenGame.transform, playerControll.groundLayerMask, managerTutorial.comandi);
        // Null asks FillTree for the whole scene. Running last means every field assigned above is
        // kept and only the rest get placeholders.
        FillTree(null);
    }

    /// <summary>Fills the empty fields of every behaviour below a prefab's root, or in the whole scene for null.</summary>
    public static void FillTree(GameObject root)
    {
        // The scene objects are copied into a list first because Fill creates new objects while
        // the loop runs. Objects made during the pass are not in the copy, so they are not filled
        // by it.
        foreach (var go in new List<GameObject>(EngineHost.SceneObjects(root)))
            foreach (var behaviour in go.GetComponents<MonoBehaviour>()) Fill(behaviour);
    }

    /// <summary>A level: ground on the player's ground layer and, at its end, the finish trigger.</summary>
    static GameObject Level(int number)
    {
        // The level object goes through EngineHost.Prefab before its contents are built beneath
        // it.
        var level = EngineHost.Prefab(Make("level" + number));
        // Ground centred 40 units right and 200 wide spans x = -60 to 140, with its top at the
        // level's y = 0.
        Gameplay.Ground(level.transform, 40, 200);
        var finish = Make("finishLevel", level.transform, typeof(FinishLevel));
        // The finish sits at x = 30, one unit up, and its 1 by 4 trigger covers y = -1 to 3 around
        // that point.
        finish.transform.localPosition = new Vector3(30, 1);
        var trigger = finish.AddComponent<Collider2D>();
        trigger.isTrigger = true;
        trigger.size = new Vector2(1, 4);
        // The finish is built before Gameplay.Fill because levels 1, 2 and 5 attach objects to it
        // or move it under another parent.
        Gameplay.Fill(level, number, finish);
        return level;
    }

    public static GameObject Make(string name, Transform parent = null, params Type[] components)
    {
        // Requested components come from the GameObject constructor. The local position is then
        // reset, so a new object sits at its parent's origin, or at the world origin when it has
        // no parent.
        var go = new GameObject(name, components);
        if (parent != null) go.transform.parent = parent;
        go.transform.localPosition = new Vector3(0, 0);
        return go;
    }

    static GameObject UI(string name, Transform parent, params Type[] components)
    {
        // RectTransform is appended after the requested components, so every UI object carries it.
        var types = new List<Type>(components) { typeof(RectTransform) };
        return Make(name, parent, types.ToArray());
    }

    static Canvas CanvasObject(string name, Transform parent) => UI(name, parent, typeof(Canvas)).GetComponent<Canvas>();

    static Text Label(string name, Transform parent) => UI(name, parent, typeof(Text)).GetComponent<Text>();

    /// <summary>Puts a label (or, for a Text field, its Text) under the parent for each named field.</summary>
    static void Wire(MonoBehaviour owner, Transform parent, params string[] fields)
    {
        foreach (var name in fields)
        {
            var label = Label(name, parent);
            // The field's declared type decides what is stored: a Text field gets the Text
            // component, any other field the label's GameObject. The cast to object gives both
            // branches of the conditional a common type. A name the owner lacks as a public field
            // makes GetField return null and this line throw.
            Set(owner, name, owner.GetType().GetField(name).FieldType == typeof(Text) ? label : (object)label.gameObject);
        }
    }

    static T Set<T>(object owner, string field, T value)
    {
        // Type.GetField(string) finds public fields only; for any other name it returns null and
        // the SetValue call then throws. The value is returned so callers can chain on it.
        owner.GetType().GetField(field).SetValue(owner, value);
        return value;
    }
    /// <summary>
    /// The cast throws if the stored value is not a T.
    /// </summary>
    static T Get<T>(object owner, string field) => (T)owner.GetType().GetField(field).GetValue(owner);

    /// <summary>
    /// Fills each public field still empty with a placeholder under the owner, named after the field:
    /// a label for a Text, or for a GameObject of the language controller or named "text".
    /// </summary>
    static void Fill(MonoBehaviour owner)
    {
        // DeclaredOnly leaves out inherited fields, so only public instance fields declared on the
        // owner's own class are visited.
        foreach (var field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            // Unity's overloaded != treats a destroyed object as null, so such a field is filled
            // again. Fields holding lists or numbers pass this test but no branch below handles
            // them, so they stay as they are.
            if (field.GetValue(owner) is UnityEngine.Object o && o != null) continue;
            Type type = field.FieldType;
            object value = null;
            // A field listed in Switched gets no effect prefab, so it falls to the plain
            // GameObject branch and gets its own child object.
            var effect = Switched.Contains(owner.GetType().Name + "." + field.Name) ? null : EffectFor(field.Name);
            // Effects are shared prefabs, so fields on many owners point at the same object.
            if (type == typeof(GameObject) && effect != null) value = effect;
            else if (type == typeof(GameObject))
                value = owner is LanguageController || field.Name == "text" ? Label(field.Name, owner.transform).gameObject : Make(field.Name, owner.transform);
            else if (type == typeof(Transform)) value = Make(field.Name, owner.transform).transform;
            else if (type == typeof(Rigidbody2D)) value = owner.GetComponent<Rigidbody2D>() ?? owner.gameObject.AddComponent<Rigidbody2D>();
            else if (typeof(Component).IsAssignableFrom(type) && type.Assembly == typeof(GameObject).Assembly)
                value = (type == typeof(Text) || type == typeof(Image) || type == typeof(Canvas) ? UI(field.Name, owner.transform, type) : Make(field.Name, owner.transform, type)).GetComponent(type);
            if (value != null) field.SetValue(owner, value);
        }
    }

    /// <summary>Effect fields that their code turns on and off rather than spawns: each gets its own object.</summary>
    static readonly string[] Switched = { "BigLaserEnemy.smokeOfDestroid", "BossFox.smokeSvanish" };

    /// <summary>The effect or pickup prefab that a prefab field of this name spawns.</summary>
    static GameObject EffectFor(string field)
    {
        string name = field.ToLowerInvariant();
        // Lower-casing first means vhlExplosion matches vhlexplosion and also gets the plain
        // Explosion prefab. Since && binds before ||, the playerexplosion exclusion limits only
        // the EndsWith test: alienExplosion gets Explosion, while playerExplosion gets null.
        if (name == "vhlexplosion" || name == "explosion" || name.EndsWith("explosion") && name != "playerexplosion") return Gameplay.Explosion;
        if (name == "coin") return Gameplay.Coin;
        if (name == "smeraldo") return Gameplay.Gold;
        if (name == "score") return Gameplay.Score;
        // Both sound and any name beginning with smoke share the Effect prefab; Switched stops
        // this for its two entries.
        if (name == "sound" || name.StartsWith("smoke")) return Gameplay.Effect;
        return null;
    }

    /// <summary>
    /// Array.Find returns the first component that is an instance of the type, derived classes
    /// included, or null when there is none.
    /// </summary>
    static Component GetComponent(this GameObject go, Type type) => Array.Find(go.GetComponents<Component>(), c => type.IsInstanceOfType(c));
}
