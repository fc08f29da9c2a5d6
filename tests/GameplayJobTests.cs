/*
 * Plays the game's levels and tutorial end to end through a Session. Each test starts a level,
 * mostly via InLevel, or starts at the menu. It then feeds command strings for touches, drags, key
 * presses, clicks naming a script and a member, and counts of frames. Finally it checks objects in
 * the scene by name, script fields, the HUD text in Screen and saved PlayerPrefs. Scene and X look
 * objects up in EngineHost's scene at each call, so a read after a move or a frame sees it. Clone
 * counts rely on Instantiate adding "(Clone)" to the copy's name, and each session sits in a using
 * declaration so it is disposed when its test ends.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

/// <summary>The player, weapons, enemies, bosses, spawners, pickups and the tutorial.</summary>
public class GameplayJobTests
{
    static Session InLevel(string level) => new Session().Play(level, 5);

    /// <summary>
    /// First throws when no scene object has the name; when several share it, the one EngineHost
    /// lists first is taken.
    /// </summary>
    static Transform Scene(string name) => EngineHost.SceneObjects().First(g => g.name == name).transform;
    static float X(string name) => Scene(name).position.x;

    [Fact]
    public void SwipesRunAndTurnAnUpSwipeJumpsAndATapFiresTheWeapon()
    {
        using var s = InLevel("Level1");
        // A finger set down at x 100 and slid to 50 is a leftward swipe; five frames of it must
        // leave the player left of x 0.
        s.Do("touch 0 began 100 500", "frames 1", "touch 0 moved 50 500", "frames 5");
        Assert.False(s.Get<bool>("PlayerControll", "i"));
        Assert.True(X("Player") < 0);
        s.Do("touch 0 ended 50 500", "frames 1");
        s.Do(Tap);
        s.Do("frames 1");
        Assert.Equal(1, s.Count("rocketLeft(Clone)"));
        // Same x with y going from 500 to 1200 is an up swipe; ten frames later the player must be
        // above y 1.5.
        s.Do("touch 0 began 900 500", "frames 1", "touch 0 ended 900 1200", "frames 10");
        Assert.True(Scene("Player").position.y > 1.5f);
        // Sixty-five frames more: the tap's rocket is gone and one explosion is left in the scene.
        s.Do("frames 65");
        Assert.Equal(0, s.Count("rocketLeft(Clone)"));
        Assert.Equal(1, s.Count("explosionFx(Clone)"));
    }

    [Fact]
    public void TheJumpNeedsTheGroundAndAMovingPlatformCarriesThePlayer()
    {
        using var s = InLevel("Level3");
        var body = s.Component<PlayerControll>().GetComponent<Rigidbody2D>();
        // Two presses of m come 24 frames apart. One frame after the second, the vertical speed
        // must be within 1 of zero, so that press started no jump.
        s.Do("key m", "frames 24", "key m", "frames 1");
        Assert.InRange(body.velocity.y, -1f, 1f);
        var platform = Scene("platform");
        // Set 2 units above the platform and given 30 frames to land on it.
        body.transform.position = platform.position + new Vector3(0, 2);
        s.Do("frames 30");
        // No frame runs between this move and the check, so the player can only follow by sitting
        // under the platform in the transform hierarchy.
        platform.position += new Vector3(2, 0);
        Assert.Equal(platform.position.x, X("Player"), 2);
    }

    [Fact]
    public void LightningTakesLifeAKitHealsUpTo200AndAFallKills()
    {
        using var s = InLevel("Level4");
        s.Do(RunRight);
        // Running right into the lightning and then letting go leaves life at 170; the kit later
        // brings it to 200, where the health bar is 100 wide.
        s.Do("frames 31", "touch 0 ended 400 500", "frames 1");
        Assert.Equal(170f, s.Get<float>("PlayerControll", "lifePlayer"));
        s.Do(RunRight);
        s.Do("frames 6");
        Assert.Equal(200f, s.Get<float>("PlayerControll", "lifePlayer"));
        Assert.Equal(100f, GameObject.FindGameObjectWithTag("HealthBar").GetComponent<UnityEngine.UI.Image>().rectTransform.sizeDelta.x);
        // y -19 is below the level: two frames bring the player's explosion and 110 more the
        // game-over state.
        s.Component<PlayerControll>().transform.position = new Vector3(0, -19);
        s.Do("frames 2");
        Assert.Equal(1, s.Count("playerExplosion(Clone)"));
        s.Do("frames 110");
        Assert.Equal(GameState.gameOver, s.Get<GameState>("ManageGame", "currentGameState"));
    }

    [Fact]
    public void DraggingTheJoystickRunsTheJoystickPlayer()
    {
        // Same start as InLevel("Level1"), but this test drives PlayerControll2 and the Joystick.
        using var s = new Session().Play("Level1", 5);
        var player = s.Component<PlayerControll2>();
        s.Do("click PlayerControll2 Start", "frames 5");
        Assert.InRange(player.transform.position.x, -0.5f, 0.5f);
        Assert.InRange(player.transform.position.y, 0.9f, 1.1f);
        s.Do(RunRight);
        s.Do("frames 1", "drag 400 300", "frames 10");
        Assert.True(player.transform.position.x > 3f);
        // With the drag at x 400 the speed is 20; moving the drag to 250 gives 10, and the
        // joystick follows to x 250.
        Assert.Equal(20f, player.GetComponent<Rigidbody2D>().velocity.x, 2);
        s.Do("drag 250 300", "frames 1");
        Assert.Equal(10f, player.GetComponent<Rigidbody2D>().velocity.x, 2);
        Assert.Equal(250f, s.Component<Joystick>().transform.position.x, 2);
        s.Do("enddrag", "frames 1");
        Assert.Equal(0f, s.Component<Joystick>().Horizontal);
        // The finger is lifted and set down again at 400, then slid and dragged to 100, which is
        // 300 to the left. The speed asserted is -20, the mirror of the earlier 20.
        s.Do("touch 0 ended 400 500", "frames 1", "touch 0 began 400 500", "frames 1", "touch 0 moved 100 500", "frames 1", "drag 100 300", "frames 1");
        Assert.Equal(-20f, player.GetComponent<Rigidbody2D>().velocity.x, 2);
    }

    /// <summary>A tap fires the chosen weapon; the sword, axe and hand fire from their animation's event, the gatling after 0.2 s.</summary>
    [Theory]
    [InlineData("ActBazooka", null, "rocketRight(Clone)", 1)]
    [InlineData("ActArmAlien", null, "energyShotDx(Clone)", 1)]
    [InlineData("ActArmThunder", null, "fireShotDx(Clone)", 1)]
    [InlineData("ActArmIce", null, "iceShotDx(Clone)", 3)]
    [InlineData("Sword", "click SwordBlack Shooting", "BlackfireDx(Clone)", 1)]
    [InlineData("WaterCannon", null, "colliderWaterDX(Clone)", 1)]
    [InlineData("FireCannon", null, "colliderDX(Clone)", 1)]
    [InlineData("AirCannon", null, "colliderAirDX(Clone)", 1)]
    [InlineData("Gatling", "frames 10", "BulletRight(Clone)", 1)]
    [InlineData("Tesla", null, "colliderAirDX(Clone)", 1)]
    [InlineData("Axe", "click Axe Shooting", "AxeDx(Clone)", 1)]
    [InlineData("BlackHole", "click BlackHand Shooting", "BlackHoleShotDx(Clone)", 1)]
    [InlineData("ActBazooka", "click Wapon_Laser Shooting", "LaserSx(Clone)", 1)]
    public void EachChosenWeaponFiresItsShots(string choose, string then, string shot, int count)
    {
        using var s = InLevel("Level1");
        s.Do("click InventarioManager " + choose);
        s.Do(Tap);
        s.Do("frames 1");
        // then runs after the tap's first frame plus one more frame. It is a Shooting click on the
        // swing weapons' scripts, or ten frames for the gatling; null means the tap alone must
        // fire.
        if (then != null) s.Do(then, "frames 1");
        // The ice arm is the only weapon here expected to give three shots from one tap.
        Assert.Equal(count, s.Count(shot));
    }

    [Fact]
    public void WithTheAirCannonATapOfEitherFingerFiresOnlyTheAirCannon()
    {
        using var s = InLevel("Level4");
        // Finger 0 stays down at x 100 for all three frames while finger 1 begins and ends at x
        // 900, so any fire comes from the second finger's tap.
        s.Do("click InventarioManager AirCannon", "touch 0 began 100 500", "frames 1", "touch 0 stationary 100 500", "touch 1 began 900 500",
            "frames 1", "touch 0 stationary 100 500", "touch 1 ended 900 500", "frames 1");
        Assert.Equal(1, s.Component<AirCannon>().i);
        Assert.Equal(0, s.Component<FireCannon>().i);
        // With both fingers up, 200 frames bring AirCannon's i back to 0 before the single-finger
        // tap is tried.
        s.Do("touch 0 ended 100 500", "frames 200");
        Assert.Equal(0, s.Component<AirCannon>().i);
        s.Do(Tap);
        s.Do("frames 1");
        Assert.Equal(1, s.Component<AirCannon>().i);
        Assert.Equal(0, s.Component<FireCannon>().i);
    }

    [Fact]
    public void WhenTheSteeringFingerLiftsTheOtherFingersTapStillFires()
    {
        using var s = InLevel("Level1");
        s.Do(RunRight);
        // Once the first finger lifts, the finger still down at x 900 is sent as touch 0, and its
        // lift there must fire exactly one rocket.
        s.Do("frames 1", "touch 0 stationary 400 500", "touch 1 began 900 500", "frames 1",
            "touch 0 ended 400 500", "touch 1 stationary 900 500", "frames 1", "touch 0 ended 900 500", "frames 1");
        Assert.Equal(1, s.Count("rocketRight(Clone)"));
    }

    [Fact]
    public void ABombKitGivesTwoBombsTheStockStopsAtThreeAndABombIsThrown()
    {
        using var s = InLevel("Level4");
        s.Do(RunRight);
        // Forty frames of running reach the bomb kit; after a further AddBullets the stock reads
        // 3, and one throw leaves numberBomb: 2 on the HUD.
        s.Do("frames 40", "click PlayerControll AddBullets");
        Assert.Equal(3, s.Get<int>("ShotRockets", "Bomb"));
        s.Do("click ShotRockets ShootingBomb", "frames 1");
        Assert.Equal(1, s.Count("bombDx(Clone)"));
        Assert.Contains("numberBomb: 2", s.Screen);
    }

    /// <summary>A rocket takes 4 of the alien's 10 life, a thunder shot kills it at once.</summary>
    [Theory]
    [InlineData("ActBazooka", 3)]
    [InlineData("ActArmThunder", 1)]
    public void ShotsWearTheAlienDownByTheirTagAndItDiesWithExplosionAndScore(string weapon, int hits)
    {
        using var s = InLevel("Level1");
        s.Do("click InventarioManager " + weapon);
        // Worked for the rocket, hits is 3: two taps 25 frames apart take 8 of the 10 life and the
        // alien stays, and the third tap below kills it. For thunder the loop runs zero times.
        for (int i = 1; i < hits; i++) { s.Do(Tap); s.Do("frames 25"); }
        Assert.Equal(1, s.Count("alien"));
        s.Do(Tap);
        // Waits at most 50 frames, one at a time, and stops the first frame the alien is gone, so
        // the shot's flight time is covered.
        for (int frame = 0; frame < 50 && s.Count("alien") == 1; frame++) s.Do("frames 1");
        Assert.Equal(0, s.Count("alien"));
        Assert.Contains("scoreLabel: 100", s.Screen);
        Assert.Equal(1, s.Count("scoreFx(Clone)"));
        Assert.True(s.Count("explosionFx(Clone)") > 0);
    }

    [Fact]
    public void TheDemonThrowsAnAlienWhereItsFlashShows()
    {
        using var s = InLevel("Level3");
        s.Do("frames 400");
        Assert.Equal(1, s.Count("evilAlien(Clone)"));
    }

    [Fact]
    public void TheBossUfosBarFollowsItsLifeAndItsDeathShowsTheArrow()
    {
        using var s = InLevel("Level1");
        s.Do("click ufoBehaviour DamageUfo");
        Assert.Equal(2.88f, s.Get<GameObject>("ufoBehaviour", "lifeBar").transform.localScale.x, 3);
        // With life set to 0.1, one more DamageUfo and EndLife end the boss; a frame later the
        // finish arrow shows and alienLight is gone.
        s.Component<ufoBehaviour>().lifeUfo = 0.1f;
        s.Do("click ufoBehaviour DamageUfo", "click ufoBehaviour EndLife", "frames 1");
        Assert.Equal(1, s.Count("arrowFinishLevel"));
        Assert.Equal(0, s.Count("alienLight"));
    }

    [Fact]
    public void ABossAlienShotDownStaysDownAndAFurtherShotNeitherScoresNorDropsCoins()
    {
        using var s = InLevel("Level2");
        s.Do("click BossAlien KillEnemy", "frames 1");
        // Score and coin count are taken after the kill so the gatling fire that follows can be
        // checked against them.
        int score = s.Get<int>("ManageGame", "score"), coins = s.Count("coinPickup(Clone)");
        // Three units left of the downed boss, so the gatling's bullets reach it during the 50
        // frames.
        s.Component<PlayerControll>().transform.position = Scene("bossAlien").position - new Vector3(3, 0);
        s.Do("click InventarioManager Gatling");
        s.Do(Tap);
        s.Do("frames 50");
        Assert.Equal(score, s.Get<int>("ManageGame", "score"));
        Assert.Equal(coins, s.Count("coinPickup(Clone)"));
    }

    [Fact]
    public void TheFoxsDeathLeavesItsArrowShowing()
    {
        using var s = InLevel("Level4");
        // The arrow is absent before the fox dies, so the single arrow counted afterwards comes
        // with the death.
        Assert.Equal(0, s.Count("arrowFinishLevel"));
        s.Do("click BossFox KillEnemy", "frames 1");
        Assert.Equal(0, s.Count("bossFox"));
        Assert.Equal(1, s.Count("arrowFinishLevel"));
    }

    [Fact]
    public void TheEyesLaserHitsAPlayerStandingInZone2()
    {
        using var s = InLevel("Level2");
        var player = s.Component<PlayerControll>();
        player.transform.position = new Vector3(X("focus1") + 0.6f, 1);
        Vector3? last = null;
        // Watches the boss laser for up to 800 frames, remembering its last position, and stops
        // the first frame after it has gone.
        for (int frame = 0; frame < 800; frame++)
        {
            s.Do("frames 1");
            var laser = EngineHost.SceneObjects().FirstOrDefault(g => g.name == "BossLaserSx(Clone)");
            // Frames where the laser moved 0.01 or less are skipped, since so small a step gives
            // no usable direction.
            if (laser != null && last != null && Vector2.Distance(laser.transform.position, last.Value) > 0.01f)
            {
                // The 2D cross product of facing and step is zero when they are parallel. Facing
                // (1, 0) with step (0.5, 0) gives 1*0 - 0*0.5 = 0, while step (0, 0.5) gives 0.5;
                // opposite directions also give zero.
                Vector3 step = laser.transform.position - last.Value, facing = laser.transform.right;
                Assert.Equal(0f, facing.x * step.y - facing.y * step.x, 0.01f); // it faces where it flies
            }
            if (laser != null) last = laser.transform.position;
            else if (last != null) break;
        }
        // last is null only if no laser ever appeared, and then .Value throws and fails the test;
        // otherwise the laser must end within 0.9 of the player's x.
        Assert.Equal(player.transform.position.x, last.Value.x, 0.9f);
        Assert.True(player.lifePlayer < 200);
    }

    [Fact]
    public void AMeteorThatHitsThePlayerLeavesTheVolcanosListSoTheNextFootZoneSwitchesTheFocus()
    {
        using var s = InLevel("Level3");
        var player = s.Component<PlayerControll>();
        // The player is put at focusMeteor0's x before Attack, and the loop waits up to 60 frames
        // while exactly one meteor exists.
        player.transform.position = new Vector3(X("focusMeteor0"), 1);
        s.Do("click BIgFootBehaviour Attack");
        for (int frame = 0; frame < 60 && s.Count("meteor(Clone)") == 1; frame++) s.Do("frames 1");
        Assert.True(player.lifePlayer < 200);
        Assert.Empty(s.Get<System.Collections.Generic.List<GameObject>>("BIgFootBehaviour", "currentMeteor"));
        player.transform.position = new Vector3(X("footFocus1"), 1);
        s.Do("frames 2");
        // Two frames at footFocus1 must make that object's FootFocus, the very same instance, the
        // first entry of currentActFocusFoot.
        Assert.Same(Scene("footFocus1").GetComponent<FootFocus>(), s.Component<BossAlienFocus>().currentActFocusFoot[0]);
    }

    [Fact]
    public void TheUfoPatrolsBackAndForthInWholeLegs()
    {
        using var s = InLevel("Level1");
        var ufo = s.Component<UfoBehaviour>().GetComponent<Rigidbody2D>();
        // legs[0] counts the frames before the first turn. A turn is a frame whose x velocity has
        // the sign opposite to heading; a zero velocity is no turn, as the product is 0.
        var legs = new System.Collections.Generic.List<int> { 0 };
        float heading = 1;
        for (int frame = 0; frame < 400; frame++)
        {
            s.Do("frames 1");
            if (ufo.velocity.x * heading < 0) { heading = -heading; legs.Add(0); }
            legs[legs.Count - 1]++;
        }
        Assert.True(legs.Count >= 3);
        // The first and last legs are cut by the start and end of the 400 frames, so only the
        // whole legs between must last 38 to 162 frames. Three legs means at least two turns.
        Assert.All(legs.Skip(1).SkipLast(1), frames => Assert.InRange(frames, 38, 162));
    }

    [Fact]
    public void TheAirCannonKillsTheVehicleAlien()
    {
        using var s = InLevel("Level1");
        s.Component<PlayerControll>().transform.position = Scene("alienVhl").position - new Vector3(4, 0);
        s.Do("click InventarioManager AirCannon");
        s.Do(Tap);
        s.Do("frames 40");
        Assert.Equal(0, s.Count("alienVhl"));
        Assert.Equal(100, s.Get<int>("ManageGame", "score"));
    }

    [Fact]
    public void EachHitOnTheFootScoresOnceAndItsDeathDropsItsCoinsOnce()
    {
        using var s = InLevel("Level3");
        foreach (var dropsCoins in new[] { "evil", "spawner2" }) Scene(dropsCoins).gameObject.SetActive(false); // the shots fly on past the foot
        // The volcano is set 4 units right of the player, in the path of the black hand's shots.
        Scene("volcano").position = Scene("Player").position + new Vector3(4, 0);
        // The first shot alone must score 100 and show one scoreFx.
        s.Do("click InventarioManager BlackHole", "click BlackHand Shooting", "frames 25");
        Assert.Equal(100, s.Get<int>("ManageGame", "score"));
        Assert.Equal(1, s.Count("scoreFx(Clone)"));
        // Ten more shots, 25 frames apart, make eleven in all; then the foot is gone and exactly
        // 15 coins exist.
        for (int hit = 1; hit < 11; hit++) s.Do("click BlackHand Shooting", "frames 25");
        Assert.Equal(0, s.Count("volcano"));
        Assert.Equal(15, s.Count("coinPickup(Clone)"));
    }

    [Fact]
    public void GatlingBulletsDestroyTheAlienWeaponWhoseRewardGrantsWeapon2()
    {
        using var s = InLevel("Level2");
        Assert.Equal(0, s.Count("rewardAlien"));
        s.Do("click InventarioManager Gatling");
        // Three gatling bursts, each a tap then 150 frames, bring lifeLaser to zero or below;
        // fifty frames of running then reach the reward.
        for (int burst = 0; burst < 3; burst++) { s.Do(Tap); s.Do("frames 150"); }
        Assert.True(s.Get<float>("BigLaserEnemy", "lifeLaser") <= 0);
        s.Do(RunRight);
        s.Do("frames 50");
        Assert.Equal(2, s.Get<int>("PlayerControll", "weapon"));
        Assert.Equal(1, PlayerPrefs.GetInt("AlienWeapon"));
    }

    [Fact]
    public void TheBeansDeathDropsCoinsAndTheIceWeaponThatThePlayerPicksUp()
    {
        using var s = InLevel("Level5");
        s.Do("click EnemyBeanBehaviour KillEnemy", "frames 1");
        Assert.Equal(3, s.Count("coinPickup(Clone)"));
        // The kill dropped three coins, yet after 55 frames of running the HUD reads 4 and the ice
        // weapon is set and saved.
        s.Do(RunRight);
        s.Do("frames 55");
        Assert.Contains("coinsLabel: 4", s.Screen);
        Assert.Equal(4, s.Get<int>("PlayerControll", "weapon"));
        Assert.Equal(1, PlayerPrefs.GetInt("IceWeapon"));
    }

    [Fact]
    public void Level5sBossesStandOnTheGroundAndShotsWearTheBeanDownUntilItOpensPart2()
    {
        using var s = InLevel("Level5");
        s.Do("frames 50");
        // After 50 frames the bottoms of the snowman's and the bean's colliders are at y 0 to two
        // decimals.
        Assert.Equal(0f, s.Component<SnowManBehaviour>().GetComponent<Collider2D>().Bounds.minY, 2);
        Assert.Equal(0f, s.Component<EnemyBeanBehaviour>().GetComponent<Collider2D>().Bounds.minY, 2);
        s.Do("click InventarioManager ActArmThunder");
        s.Component<PlayerControll>().transform.position = new Vector3(-5, 1); // by the wall: the bean is always ahead
        // Up to 300 thunder taps, 5 frames apart, stopping as soon as the bean is gone.
        for (int shot = 0; shot < 300 && s.Count("enemyBean") == 1; shot++) { s.Do(Tap); s.Do("frames 5"); }
        Assert.Equal(0, s.Count("enemyBean"));
        Assert.Equal(1, s.Count("part2"));
    }

    [Fact]
    public void Limite12StopsThePlayerWhileTheBeanLives()
    {
        using var s = InLevel("Level5");
        s.Do(RunRight);
        s.Do("frames 150");
        // After 150 frames of running right the player stands one unit short of limite12's x.
        Assert.Equal(X("limite12") - 1, X("Player"), 2);
    }

    [Fact]
    public void SpawnersBringEnemiesAndKits()
    {
        using var s = InLevel("Level1");
        // Either kit kind may come, so both counts are summed before and after DestroidAllKit.
        s.Do("click LightSpawn SpawAlien", "click ItemsSpawner KitSpawner", "frames 1");
        Assert.Equal(1, s.Count("lightAlien(Clone)"));
        Assert.Equal(1, s.Count("kit(Clone)") + s.Count("kitBomb(Clone)"));
        s.Do("click AlienLightSpawner1 DestroidAllAlien", "click ItemsSpawner DestroidAllKit", "frames 1");
        Assert.Equal(0, s.Count("lightAlien(Clone)"));
        Assert.Equal(0, s.Count("kit(Clone)") + s.Count("kitBomb(Clone)"));
    }

    [Fact]
    public void TheMultiplanetLevelBringsAStormThatLandsThePlayerOnANewPlanet()
    {
        using var s = InLevel("LevelMultiplanet");
        // 150 frames bring the first planet chunk, land the player at tag1's x and leave
        // infiniteTIme above 28.
        s.Do("frames 150");
        Assert.Equal(1, s.Count("planetChunk(Clone)"));
        Assert.Equal(X("tag1"), X("Player"), 2);
        Assert.True(s.Get<float>("ManageGame", "infiniteTIme") > 28);
        s.Component<PlayerControll>().lifePlayer = 100000; // the planets' aliens could end the game first
        // 1520 more frames bring a second chunk with the game still running.
        s.Do("frames 1520");
        Assert.Equal(2, s.Count("planetChunk(Clone)"));
        Assert.Equal(GameState.inTheGame, s.Get<GameState>("ManageGame", "currentGameState"));
    }

    [Fact]
    public void TheFoxsThreeSpawnersBringAliens()
    {
        using var s = InLevel("Level4");
        // 260 frames are enough for each of the three spawners to bring exactly one alien.
        s.Do("frames 260");
        foreach (var alien in new[] { "spawnerAlien(Clone)", "spawner2Alien(Clone)", "spawner3Alien(Clone)" })
            Assert.Equal(1, s.Count(alien));
    }

    [Fact]
    public void TheVehicleAlienBitesOnContactAndItsDeathSpawnsTheVehicleExplosion()
    {
        using var s = InLevel("Level1");
        s.Component<PlayerControll>().transform.position = Scene("alienVhl").position;
        // With the player on the vehicle alien's position, what Do returns for two frames must
        // hold mozzicando.
        Assert.Contains("mozzicando", s.Do("frames 2"));
        s.Do("click AlienVhlBehaviour KillEnemy", "frames 1");
        Assert.Equal(1, s.Count("vhlExplosionFx(Clone)"));
        // Twenty-five frames remove the vehicle explosion while at least one explosionFx stays.
        s.Do("frames 25");
        Assert.Equal(0, s.Count("vhlExplosionFx(Clone)"));
        Assert.True(s.Count("explosionFx(Clone)") > 0);
    }

    [Fact]
    public void RunningOverCoinsAndGoldBeansAddsThemToTheHud()
    {
        using var s = InLevel("Level5");
        s.Do(RunRight);
        s.Do("frames 35");
        Assert.Contains("coinsLabel: 1", s.Screen);
        Assert.Contains("scoreGoldBean: 1", s.Screen);
    }

    [Fact]
    public void TheTutorialBazookaFiresAndThrowsTowardTheFacing()
    {
        using var s = new Session();
        // Starting at the menu, the test enters the tutorial, swipes right from 100 to 400 and
        // taps a second finger at 900, then adds and throws a bomb. The throw is bombDx(Clone) and
        // a reads 1.
        s.Do("click ManagerMeny Tutorail", "frames 2", "touch 0 began 100 500", "frames 1", "touch 0 moved 400 500", "frames 3",
            "touch 1 began 900 500", "frames 1", "touch 1 ended 900 500", "click BazookaShot AddBomb", "click BazookaShot ShootingBomb", "frames 1");
        Assert.Equal(1, s.Get<int>("TutorialPlayerr", "a"));
        Assert.Equal(1, s.Count("bombDx(Clone)"));
        // The same with the swipe reversed, 400 to 100, held over 30 frames: a reads 0 and the
        // throw is bombSx(Clone).
        s.Do("touch 0 ended 400 500", "frames 1", "touch 0 began 400 500", "frames 1", "touch 0 moved 100 500", "frames 30",
            "touch 1 began 900 500", "frames 1", "touch 1 ended 900 500", "click BazookaShot AddBomb", "click BazookaShot ShootingBomb", "frames 1");
        Assert.Equal(0, s.Get<int>("TutorialPlayerr", "a"));
        Assert.Equal(1, s.Count("bombSx(Clone)"));
        s.Do("click ManagerTutorial ExitTutorial", "frames 1");
        Assert.Contains("[mainMenu]", s.Screen);
    }

    [Fact]
    public void TheTutorialsTriggersShowTheirHintsAndTheJumpPlatformSpawnsAnAlien()
    {
        using var s = new Session();
        s.Do("click ManagerMeny Tutorail", "frames 2");
        s.Do(RunRight);
        s.Do("frames 80");
        // Carriage returns are stripped so the two-space indented hint lines match whichever line
        // ending Screen uses.
        Assert.Contains("  comando2\n  comando3\n", s.Screen.Replace("\r", ""));
        s.Do("frames 80");
        // After 80 more frames, comando4 and comando5 show and comando2 is gone.
        Assert.Contains("  comando4\n  comando5\n", s.Screen.Replace("\r", ""));
        Assert.DoesNotContain("comando2", s.Screen);
        Assert.Equal(1, s.Count("jumpPlatform"));
        Assert.Equal(1, s.Count("tutorialAlien(Clone)"));
    }
}
