/*
 * Builds the play prefabs in code. BuildPrefabs first creates the shared effect and pickup prefabs
 * held in the static fields, then the left and right shot prefabs, each registered by name through
 * EngineHost.RegisterResource. Fill populates one level prefab by its number: shared content
 * first, then that level's enemies, bosses and triggers. It builds them with Put, which gives each
 * object a Collider2D, and with helpers built on Put. Shots, pickups, walkers, kits and levels end
 * with GameScene.FillTree, which can read the static effects, so those must be set before any shot
 * or level is built.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The prefabs of play, built in code beside the scene: the shots that weapons load by name, the
/// effects and pickups that prefab fields point at, and the contents of the six levels.
/// </summary>
public static class Gameplay
{
    /// <summary>
    /// These stay null until BuildPrefabs runs; GameScene.EffectFor hands them to fields by name.
    /// </summary>
    public static GameObject Explosion, VhlExplosion, Score, Coin, Gold, Effect;

    public static void BuildPrefabs()
    {
        // Explosion is made before VhlExplosion, which points at it. All effects and pickups are
        // made before the shots, because each shot's FillTree may read them through EffectFor.
        Explosion = Prefab("explosionFx", "Untagged", typeof(ExplosionBehaviour));
        VhlExplosion = Prefab("vhlExplosionFx", "Untagged", typeof(ExplosionVhlBehaviour));
        VhlExplosion.GetComponent<ExplosionVhlBehaviour>().vhlExplosion = Explosion;
        Score = Prefab("scoreFx", "Untagged", typeof(DurationEffects));
        Effect = Prefab("effectFx", "Untagged", typeof(DurationEffects));
        Coin = TriggerPrefab("coinPickup", "Untagged", typeof(CoinCollectable), typeof(SpriteRenderer));
        Gold = TriggerPrefab("goldPickup", "Untagged", typeof(GoldBeanCollect), typeof(SpriteRenderer));

        // A speed of 0 leaves the rocket, and the laser below, with no starting velocity.
        Shot("rocket", "Bullet", typeof(RocketRightBehaviour), typeof(RocketLeftBehaviour), 0);
        // The bomb is the only shot with gravity; Shot gives it extra upward speed as well.
        Shot("bomb", "Bomb", typeof(BombRotationDx), typeof(BombRotationSx), 6, gravity: 1);
        Shot("energyShot", "Bullet", null, null, 15);
        Shot("fireShot", "Thunder", null, null, 15);
        Shot("iceShot", "Bullet", null, null, 15);
        Shot("iceShotEnemy", "Enemy", null, null, 8);
        Shot("Laser", "Untagged", typeof(LaserDxBehaviour), typeof(LaserSxBehaviour), 0, upper: true);
        // Made through Resource directly: a single prefab with no pair. BulletRight and BulletLeft
        // form a pair set by hand at 20 and -20.
        Resource("BossLaserSx", "Enemy", 0, typeof(LaserBossAlienBehaviour));
        Resource("BulletRight", "Bullet", 20, typeof(DurationEffects));
        Resource("BulletLeft", "Bullet", -20, typeof(DurationEffects));
        Shot("carrotShot", "Enemy", null, null, 8);
        Shot("colliderWater", "water", null, null, 6, upper: true);
        Shot("colliderAir", "air", null, null, 6, upper: true);
        Shot("collider", "fire", null, null, 6, upper: true);
        Shot("Axe", "Bomb", null, null, 12, upper: true);
        Shot("Blackfire", "Black", null, null, 12);
        Shot("BlackHoleShot", "Black", null, null, 10);
    }

    /// <summary>A right-hand and a left-hand shot: "Dx"/"Sx" (or "DX"/"SX"), tagged for its targets.</summary>
    static void Shot(string name, string tag, Type right, Type left, float speed, float gravity = 0, bool upper = false)
    {
        // Worked names: rocket gives rocketRight and rocketLeft, colliderWater with upper gives
        // colliderWaterDX and colliderWaterSX, and energyShot gives energyShotDx and energyShotSx.
        bool rocket = name == "rocket";
        string r = rocket ? "rocketRight" : name + (upper ? "DX" : "Dx"), l = rocket ? "rocketLeft" : name + (upper ? "SX" : "Sx");
        // Laser and Axe pass upper but are forced back to Dx and Sx, so upper changes only
        // colliderWater, colliderAir and collider.
        if (name == "Laser" || name == "Axe") { r = name + "Dx"; l = name + "Sx"; }
        // The left shot takes the negated speed, so energyShotDx moves at 15 and energyShotSx at
        // -15. A null mover falls back to DurationEffects.
        foreach (var (id, velocity, mover) in new[] { (r, speed, right), (l, -speed, left) })
        {
            var body = Resource(id, tag, velocity, mover ?? typeof(DurationEffects)).GetComponent<Rigidbody2D>();
            // Overwrites the zero gravity set in Resource; only the bomb passes a nonzero value.
            body.gravityScale = gravity;
            if (gravity == 0) continue;
            body.gameObject.AddComponent<DurationEffects>();
            // The bomb also gets a DurationEffects and 4 units of upward speed, so bombDx starts
            // at (6, 4) and bombSx at (-6, 4).
            body.velocity += new Vector2(0, 4);
        }
    }

    static GameObject Resource(string name, string tag, float speed, Type mover)
    {
        // Every shot is a prefab with its mover and a Rigidbody2D, flying straight along x at the
        // given speed with no gravity, inside a 0.6 square trigger.
        var go = Prefab(name, tag, mover, typeof(Rigidbody2D));
        go.GetComponent<Rigidbody2D>().gravityScale = 0;
        go.GetComponent<Rigidbody2D>().velocity = new Vector2(speed, 0);
        var c = go.AddComponent<Collider2D>();
        c.isTrigger = true;
        c.size = new Vector2(0.6f, 0.6f);
        // Registered under the name built in Shot, with the case of its suffix, so LaserDx and
        // colliderWaterDX differ in that case.
        EngineHost.RegisterResource(name, go);
        GameScene.FillTree(go);
        return go;
    }

    static GameObject TriggerPrefab(string name, string tag, params Type[] types)
    {
        var go = Prefab(name, tag, types);
        // A single trigger collider, with no Rigidbody2D added here.
        go.AddComponent<Collider2D>().isTrigger = true;
        GameScene.FillTree(go);
        return go;
    }

    public static GameObject Prefab(string name, string tag, params Type[] types)
    {
        // GameScene.Make places the object at the origin with no parent; the tag is set on the
        // object EngineHost.Prefab returns.
        var go = EngineHost.Prefab(GameScene.Make(name, null, types));
        go.tag = tag;
        return go;
    }

    /// <summary>What each level holds, grouped as the classes' own fields and the instruction panels suggest.</summary>
    public static void Fill(GameObject level, int number, GameObject finish)
    {
        // Every level gets this: a coin and a gold bean near the start, and a solid Wall to the
        // left at x = -6. It also gets a 400-wide killTrigger 20 units down spanning x = -200 to
        // 200, an item spawner holding the two kit prefabs, and one of each kit already placed.
        var t = level.transform;
        Put(t, "coin", 8, 1, "Untagged", true, typeof(CoinCollectable), typeof(SpriteRenderer));
        Put(t, "goldBean", 10, 1, "Untagged", true, typeof(GoldBeanCollect), typeof(SpriteRenderer));
        Put(t, "wall", -6, 2, "Wall", false).GetComponent<Collider2D>().size = new Vector2(1, 4);
        Put(t, "killTrigger", 0, -20, "killTrigger", true).GetComponent<Collider2D>().size = new Vector2(400, 2);
        // The spawner's list holds Kit prefabs, which fall at gravity 0.3, while the kit and
        // kitBomb placed below are fixed copies with no Rigidbody2D added.
        var kits = Put(t, "itemsSpawner", 4, 6, "Untagged", true, typeof(ItemsSpawner)).GetComponent<ItemsSpawner>();
        kits.allKit.Add(Kit("kit", typeof(KitBehaviour)));
        kits.allKit.Add(Kit("kitBomb", typeof(KitBombBehaviour)));
        Put(t, "kit", 14, 1, "Untagged", true, typeof(KitBehaviour), typeof(Animator));
        Put(t, "kitBomb", 15, 1, "Untagged", true, typeof(KitBombBehaviour), typeof(Animator));
        if (number == 1)
        {
            Walker(t, "alien", 14, typeof(AlienBehaviour));
            // alienExplosion is set to VhlExplosion explicitly; if left empty, EffectFor would
            // give it the plain Explosion.
            var vhl = Walker(t, "alienVhl", 26, typeof(AlienVhlBehaviour)).GetComponent<AlienVhlBehaviour>();
            vhl.pistol = GameScene.Make("pistol", vhl.transform, typeof(Wapon_Laser));
            vhl.alienExplosion = VhlExplosion;
            Flyer(t, "ufo", 12, 6, "ufoEnemy", typeof(UfoBehaviour));
            // The boss UFO hangs low enough for the player's shots; the exit shows in its purple light.
            var boss = Flyer(t, "bossUfo", 20, 1.5f, "ufoEnemy", typeof(ufoBehaviour), typeof(Animator)).GetComponent<ufoBehaviour>();
            boss.movimemntUfo = boss.GetComponent<Animator>();
            // Spawner returns the object inactive, and it is handed to the boss in that state.
            boss.spawner2 = Spawner<AlienSpawner2>(t, "spawner2", 22);
            boss.lightPurple = GameScene.Make("lightPurple", t);
            // The finish becomes a child of lightPurple, which itself sits at the level's origin.
            finish.transform.parent = boss.lightPurple.transform;
            var light = Put(t, "alienLight", 16, 5, "Untagged", true, typeof(AlienLightSpawner1), typeof(LightSpawn), typeof(LightRaycast));
            // The light spawner's list gets a walker prefab rather than an object placed in the
            // level.
            light.GetComponent<AlienLightSpawner1>().allAliens.Add(WalkerPrefab("lightAlien", typeof(AlienBehaviour)));
            boss.arrowFnshLvl = Put(t, "arrowFinishLevel", 24, 1, "Untagged", true, typeof(ActArrowFLvl));
            boss.arrowFnshLvl.SetActive(false);
        }
        if (number == 2)
        {
            var focus = Put(t, "bossAlienFocus", 0, 0, "Untagged", true, typeof(BossAlienFocus)).GetComponent<BossAlienFocus>();
            for (int i = 0; i < 6; i++)
            {
                // Zones focus0 to focus5 sit at x = 2, 5, 8, 11, 14 and 17, with a set to 1
                // through 6. Only the first starts in currentActFocus.
                focus.allfocus.Add(FocusZone<focus>(t, "focus" + i, 2 + 3 * i));
                focus.allfocus[i].a = i + 1;
            }
            focus.currentActFocus.Add(focus.allfocus[0]);
            var boss = Walker(t, "bossAlien", 20, typeof(BossAlien), typeof(Renderer)).GetComponent<BossAlien>();
            // The boss's bossAlien field refers to its own object.
            boss.bossAlien = boss.gameObject;
            // The arrow lies 2 units above the boss's position, as a hidden child of the level.
            boss.arrowFinishLvl = ShownAtDeath(t, boss.gameObject, "arrowFinishLevel");
            boss.colorLAb = boss.GetComponent<Renderer>();
            boss.colliderFinish = finish; // finishLvl2 sits behind it, shown with it
            Put(t, "lips", 20, 3, "Enemy", true, typeof(LipsBossAlien));
            Put(t, "eye", 20, 4, "Enemy", true, typeof(AttackWithEye), typeof(Renderer));
            // The alien weapon sweeps with its beam; destroying it shows the weapon it leaves.
            var laser = Put(t, "bigLaser", 16, 1, "Enemy", true, typeof(BigLaserEnemy), typeof(Renderer)).GetComponent<BigLaserEnemy>();
            // The beam is a child of the laser at local x = -8, and its 16 by 1 trigger spans from
            // 16 units left of the laser to the laser itself.
            laser.bigLaser = Put(laser.transform, "beam", -8, 0, "destroid", true);
            laser.bigLaser.GetComponent<Collider2D>().size = new Vector2(16, 1);
            laser.weponReward = Put(t, "rewardAlien", 18, 1, "Untagged", true, typeof(RewardAlien));
            Put(t, "eliminaGameObject", 12, 1, "Untagged", true, typeof(eliminaGameObejct));
            Put(t, "water", 6, 0, "Untagged", true, typeof(waterSplash));
            // finishLvl2 is a child of the finish, 4 units to its right.
            Put(finish.transform, "finishLvl2", 4, 0, "Untagged", true, typeof(finishLvl2));
        }
        if (number == 3)
        {
            // The demon throws an alien where one of its three flashes shows; a volcano throws meteors at the island.
            var evil = Walker(t, "evil", 18, typeof(EvilBehaviour)).GetComponent<EvilBehaviour>();
            evil.evil = evil.gameObject;
            evil.arrowFinishLvl = ShownAtDeath(t, evil.gameObject, "arrowFinishLevel");
            evil.allMonster.Add(WalkerPrefab("evilAlien", typeof(AlienBehaviour)));
            for (int i = 1; i <= 3; i++)
            {
                // Flashes flash1 to flash3 sit 4, 8 and 12 units left of the demon. Each is stored
                // in the field of its name by reflection, and in currentPosition in the same
                // order.
                var flash = GameScene.Make("flash" + i, evil.transform);
                flash.transform.localPosition = new Vector3(-4 * i, 0);
                typeof(EvilBehaviour).GetField("flash" + i).SetValue(evil, flash);
                evil.currentPosition.Add(flash.transform);
            }
            // Unlike the spawner in level 1, this one is switched on at once.
            Spawner<AlienSpawner2>(t, "spawner2", 16).SetActive(true);
            // Two pairs of zones: meteor zones at x = 4 and 8, and foot zones one unit left at 3
            // and 7.
            Focus(t, 2, 4, -1);
            var volcano = FootShows(t, Put(t, "volcano", 24, 6, "Enemy", false, typeof(BIgFootBehaviour)).GetComponent<BIgFootBehaviour>());
            // With gravity 0 the volcano keeps its height of 6 instead of falling.
            volcano.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0;
            volcano.rock = TriggerPrefab("meteor", "Enemy", typeof(MeteorBehaviour));
            volcano.boccaDaFuoco = GameScene.Make("boccaDaFuoco", volcano.transform).transform;
            // The mouth is 1.5 units left of the volcano.
            volcano.boccaDaFuoco.localPosition = new Vector3(-1.5f, 0);
            // Lava wall at x = -4, tagged killTrigger, 2 units right of the shared Wall at -6.
            var lava = Put(t, "lavaWall", -4, 2, "killTrigger", true, typeof(LavaWall), typeof(Animator));
            lava.GetComponent<LavaWall>().cascata = lava.GetComponent<Animator>();
            Put(t, "platform", 26, 3, "movePlattform", false).GetComponent<Collider2D>().size = new Vector2(3, 0.5f);
        }
        if (number == 4)
        {
            // The fox's lightning strikes ahead of it.
            var fox = Walker(t, "bossFox", 20, typeof(BossFox)).GetComponent<BossFox>();
            fox.arrowFinishLvl = ShownAtDeath(t, fox.gameObject, "arrowFinishLevel");
            // The lightning is a FlashEnemy trigger 8 units left of the fox, stored as the fox's
            // flashAttack Animator.
            fox.flashAttack = Put(fox.transform, "lightning", -8, 0, "FlashEnemy", true, typeof(Animator)).GetComponent<Animator>();
            // Three spawners at x = 10, 26 and 16, all left inactive as Spawner returns them.
            fox.spawner = Spawner<AlienSpawner2>(t, "spawner", 10);
            fox.spawner2 = Spawner<AlienSpawner2>(t, "spawner2", 26);
            fox.spawner3 = Spawner<Spawner3>(t, "spawner3", 16);
            // Five entries, all the same shared Effect prefab.
            Put(t, "bloodSpawn", 20, 3, "Untagged", true, typeof(BloodSpawn)).GetComponent<BloodSpawn>().allBlood.AddRange(new[] { Effect, Effect, Effect, Effect, Effect });
        }
        if (number == 5)
        {
            // The bean's death opens the second part, whose passage wakes the foot boss and its spawner.
            var bean = Walker(t, "enemyBean", 20, typeof(EnemyBeanBehaviour)).GetComponent<EnemyBeanBehaviour>();
            Walker(t, "snowMan", 14, typeof(SnowManBehaviour));
            Walker(t, "worm", 12, typeof(wormBehaviour));
            bean.bazookaIceWin = TriggerPrefab("rewardIce", "Untagged", typeof(RewardIce));
            bean.ActPart2 = GameScene.Make("part2", t);
            var part2 = bean.ActPart2.transform;
            // Part 2 is a child object at the level's origin. It holds the passage, its spawner,
            // the foot boss and the focus zones. The passage and the bean share one spawner2 and
            // one limite12 wall.
            var passage = Put(part2, "passaggio2Five", 24, 1, "Untagged", true, typeof(Passaggio2Five)).GetComponent<Passaggio2Five>();
            passage.spawner2 = bean.spawner2 = Spawner<AlienSpawner2>(part2, "spawner2", 27);
            bean.spawner1 = Spawner<AlienSpawner2>(t, "spawner1", 16);
            // A solid Wall at x = 23, just left of the passage at 24.
            passage.limite12 = bean.limite12 = Put(t, "limite12", 23, 2, "Wall", false);
            // FootShows puts the foot's arrow and explosion under part 2, above the foot at x =
            // 28.
            var foot = FootShows(part2, Walker(part2, "bigFoot", 28, typeof(BIgFootBehaviour)).GetComponent<BIgFootBehaviour>());
            foot.rock = TriggerPrefab("rock", "Enemy", typeof(removeRock));
            passage.bossFoot = foot.gameObject;
            // The foot boss starts inactive, and the passage holds it as bossFoot.
            foot.gameObject.SetActive(false);
            // One pair of zones: the meteor zone at 25, and the foot zone one unit right at 26, on
            // the foot's side.
            Focus(part2, 1, 25, 1);
            // The finish moves into part 2 along with the second half of the level.
            finish.transform.parent = part2;
        }
        if (number == 6)
        {
            Put(t, "tag1", 0, 2, "tag1", true);
            // Each planet a storm brings carries the next storm timer, firing before the 32 s run out.
            var storms = Put(t, "ininitoLvl", 0, 0, "Untagged", true, typeof(IninitoLvl)).GetComponent<IninitoLvl>();
            // A separate prefab: ground 60 wide spanning x = -30 to 30, one alien and its own
            // IninitoLvl.
            var chunk = Prefab("planetChunk", "Untagged");
            Ground(chunk.transform, 0, 60);
            Walker(chunk.transform, "alien", 10, typeof(AlienBehaviour));
            var next = Put(chunk.transform, "ininitoLvl", 0, 0, "Untagged", true, typeof(IninitoLvl)).GetComponent<IninitoLvl>();
            next.lifeExplosion = 28;
            // FillTree runs before the storm loop, so the loop's assignments replace whatever it
            // put in the storm fields.
            GameScene.FillTree(chunk);
            // Four storm prefabs, storm2 to storm5, each with Livello pointing at the chunk. They
            // are set on both the level's timer and the chunk's, so every chunk a storm brings
            // refers back to the same four storms.
            for (int i = 2; i <= 5; i++)
            {
                var storm = Prefab("storm" + i, "Untagged", typeof(NewLvl));
                storm.GetComponent<NewLvl>().Livello = chunk;
                typeof(IninitoLvl).GetField("storm" + i).SetValue(storms, storm);
                typeof(IninitoLvl).GetField("storm" + i).SetValue(next, storm);
            }
        }
        // Runs last, so the fields set above stand and only the rest are filled.
        GameScene.FillTree(level);
    }

    /// <summary>
    /// The bosses' focus: pairs of meteor and foot target zones, numbered from 1, the first one aimed at.
    /// Each foot zone lies a unit to the given side (1 right, -1 left) of its meteor zone: the zones that
    /// the level's thrower aims at are the nearer to it, so a shot near the ground crosses no other zone.
    /// </summary>
    static BossAlienFocus Focus(Transform parent, int pairs, float x, int footSide)
    {
        // Pair i, counted from 0, puts its meteor zone at x + 4i and its foot zone at x + 4i +
        // footSide; both get a = i + 1.
        var focus = Put(parent, "bossAlienFocus", 0, 0, "Untagged", true, typeof(BossAlienFocus)).GetComponent<BossAlienFocus>();
        for (int i = 0; i < pairs; i++)
        {
            var meteor = FocusZone<focusMeteor>(parent, "focusMeteor" + i, x + 4 * i);
            var foot = FocusZone<FootFocus>(parent, "footFocus" + i, x + 4 * i + footSide);
            meteor.a = foot.a = i + 1;
            focus.allfocusMeteor.Add(meteor);
            focus.allfocusFoot.Add(foot);
        }
        // Only the first pair starts active. With pairs = 0 these [0] lookups would throw.
        focus.currentActFocusMeteor.Add(focus.allfocusMeteor[0]);
        focus.currentActFocusFoot.Add(focus.allfocusFoot[0]);
        return focus;
    }

    /// <summary>A focus zone: a thin strip along the ground, which the player walks through and which a shot aimed elsewhere passes over.</summary>
    static T FocusZone<T>(Transform parent, string name, float x) where T : Component
    {
        // y = 0.1 with a height of 0.2 puts the strip from 0 to 0.2, on top of ground built at the
        // same parent height.
        var zone = Put(parent, name, x, 0.1f, "Focus", true, typeof(T));
        zone.GetComponent<Collider2D>().size = new Vector2(1, 0.2f);
        return zone.GetComponent<T>();
    }

    /// <summary>What a boss shows at its death: an object of the level above it, hidden, which outlives the boss.</summary>
    static GameObject ShownAtDeath(Transform level, GameObject boss, string name)
    {
        var go = GameScene.Make(name, level);
        // A world position taken from the boss when the level is built, 2 units above it.
        go.transform.position = boss.transform.position + new Vector3(0, 2);
        go.SetActive(false);
        return go;
    }

    /// <summary>The foot's arrow and explosion, which it shows as it destroys itself.</summary>
    static BIgFootBehaviour FootShows(Transform level, BIgFootBehaviour foot)
    {
        // Both objects go under the given level object, not under the foot.
        foot.frecciaFinishLvl = ShownAtDeath(level, foot.gameObject, "arrowFinishLevel");
        foot.monsterExplosion = ShownAtDeath(level, foot.gameObject, "monsterExplosion");
        return foot;
    }

    static GameObject Put(Transform parent, string name, float x, float y, string tag, bool trigger, params Type[] types)
    {
        var go = GameScene.Make(name, parent, types);
        // The position is local to the parent. Every object built here gets the tag and one
        // Collider2D, solid or trigger as asked.
        go.transform.localPosition = new Vector3(x, y);
        go.tag = tag;
        go.AddComponent<Collider2D>().isTrigger = trigger;
        return go;
    }

    /// <summary>Ground whose top is at the parent's height, on the player's ground layer.</summary>
    public static void Ground(Transform parent, float x, float width)
    {
        // Centred half a unit down with a height of 1, so its top is at the parent's y = 0. For
        // example, width 80 at x = 20 spans x = -20 to 60.
        var ground = Put(parent, "ground", x, -0.5f, "ground", false);
        // Layer 8, the layer the ground masks select.
        ground.layer = GameScene.GroundLayer;
        ground.GetComponent<Collider2D>().size = new Vector2(width, 1);
    }

    /// <summary>
    /// Enemies stand at y = 1, so their 2-high box rests on ground whose top is at 0. The solid
    /// collider from Put is the one WalkerBody resizes.
    /// </summary>
    static GameObject Walker(Transform parent, string name, float x, params Type[] types) =>
        WalkerBody(Put(parent, name, x, 1, "Enemy", false, types));

    static GameObject WalkerPrefab(string name, params Type[] types)
    {
        var go = Prefab(name, "Enemy", types);
        // Prefab adds no collider, so one is added before WalkerBody, which resizes the first
        // Collider2D it finds.
        go.AddComponent<Collider2D>();
        GameScene.FillTree(WalkerBody(go));
        return go;
    }

    /// <summary>A body with a solid box that stands on the ground, and a wider trigger box that meets walls, shots and the player.</summary>
    static GameObject WalkerBody(GameObject go)
    {
        go.AddComponent<Rigidbody2D>();
        // Resizes a collider that must already exist, from Put or WalkerPrefab. The trigger added
        // next is 0.1 wider on each side.
        go.GetComponent<Collider2D>().size = new Vector2(1, 2);
        var trigger = go.AddComponent<Collider2D>();
        trigger.isTrigger = true;
        trigger.size = new Vector2(1.2f, 2);
        return go;
    }

    static GameObject Flyer(Transform parent, string name, float x, float y, string tag, params Type[] types)
    {
        var go = Put(parent, name, x, y, tag, false, types);
        // Solid and gravity-free, so a flyer keeps its height.
        go.AddComponent<Rigidbody2D>().gravityScale = 0;
        return go;
    }

    static GameObject Spawner<T>(Transform parent, string name, float x) where T : MonoBehaviour
    {
        // Spawners float at y = 3 as triggers and start inactive.
        var go = Put(parent, name, x, 3, "Untagged", true, typeof(T));
        go.SetActive(false);
        var alien = WalkerPrefab(name + "Alien", typeof(AlienBehaviour));
        // The same alien prefab is added four times to the list that Host.Get returns from the
        // spawner under the name allAliens.
        for (int i = 0; i < 4; i++) ((List<GameObject>)Host.Get(go.GetComponent<T>(), "allAliens")).Add(alien);
        return go;
    }

    /// <summary>A kit drifts down under its parachute and lands; its wider trigger meets the ground and the player.</summary>
    static GameObject Kit(string name, Type type)
    {
        // The Collider2D among the types is the solid one, and it keeps its default size; the
        // added trigger is the wider one.
        var go = Prefab(name, "Untagged", type, typeof(Animator), typeof(Rigidbody2D), typeof(Collider2D));
        // A gravity scale of 0.3 makes the kit fall slower than a body at the default scale of 1.
        go.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        var trigger = go.AddComponent<Collider2D>();
        trigger.isTrigger = true;
        trigger.size = new Vector2(1.2f, 1.2f);
        GameScene.FillTree(go);
        return go;
    }

    /// <summary>The tutorial set on its platform, and the joystick player.</summary>
    public static void Extras(GameObject tutorialZone, Transform screenGame, LayerMask ground, List<GameObject> hints)
    {
        var t = tutorialZone.transform;
        // The whole set is placed at x = 100 before its parts are built, so their local positions
        // are relative to that point.
        t.position = new Vector3(100, 0);
        Ground(t, 20, 80);
        // The tutorial player stands at local (0, 1), its 1 by 2 body resting on the ground top at
        // 0.
        var player = Put(t, "tutorialPlayer", 0, 1, "Player", false, typeof(Rigidbody2D), typeof(TutorialPlayerr));
        player.GetComponent<Collider2D>().size = new Vector2(1, 2);
        var tutorial = player.GetComponent<TutorialPlayerr>();
        tutorial.runSpeed = 5;
        tutorial.groundLayerMask = ground;
        tutorial.bazooka = GameScene.Make("bazooka", player.transform, typeof(BazookaShot));
        tutorial.bazooka.GetComponent<BazookaShot>().player = player;
        // The triggers switch the tutorial canvas's hints: 0 and 1 show at its start, 2 to 5 after them.
        var skip = Put(t, "colliderSkip", 6, 1, "Untagged", true, typeof(ColliderSkip)).GetComponent<ColliderSkip>();
        // These indices point into GameScene's hint list, so hints 0 to 5 are comando0 to
        // comando5.
        skip.DXFalse = hints[0]; skip.othePanelFalse = hints[1]; skip.frecciaSXTrue = hints[2]; skip.SXTrue = hints[3];
        var skip2 = Put(t, "colliderSkip2", 12, 1, "Untagged", true, typeof(ColliderSkip2)).GetComponent<ColliderSkip2>();
        skip2.SXFalse = hints[2]; skip2.otherPanelFasle = hints[3]; skip2.frecciaJumpTrue = hints[4]; skip2.panelJumpTrue = hints[5];
        // The jump platform is ground in both tag and layer, so the shared mask selects it. It
        // starts inactive and is handed to colliderSkip2.
        var jump = Put(t, "jumpPlatform", 16, 3, "ground", false, typeof(AlienLightSpawner1));
        jump.layer = GameScene.GroundLayer;
        jump.GetComponent<Collider2D>().size = new Vector2(3, 0.5f);
        jump.GetComponent<AlienLightSpawner1>().allAliens.Add(WalkerPrefab("tutorialAlien", typeof(AlienBehaviour)));
        jump.SetActive(false);
        skip2.piattaformaSaltoTrue = jump;

        // The joystick player is a separate root object at the world origin, not part of the
        // tutorial set.
        var player2 = GameScene.Make("Player2", null, typeof(Rigidbody2D));
        player2.AddComponent<Collider2D>().size = new Vector2(1, 2);
        var controll2 = player2.AddComponent<PlayerControll2>();
        controll2.groundLayerMask = ground;
        var joystick = GameScene.Make("joystick", screenGame, typeof(RectTransform), typeof(Joystick)).GetComponent<Joystick>();
        // Placed at local (200, 300) on the game-screen canvas with raggio 100; the same canvas
        // becomes its screenGame.
        joystick.transform.localPosition = new Vector3(200, 300);
        joystick.raggio = 100;
        joystick.screenGame = screenGame.GetComponent<Canvas>();
        controll2.j1 = joystick;
        controll2.bazooka = GameScene.Make("bazooka2", player2.transform, typeof(ShotRockets));
    }
}
