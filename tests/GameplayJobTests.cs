using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 7 to 14 and 23: the player, weapons, enemies, bosses, spawners, pickups and the tutorial.</summary>
public class GameplayJobTests
{
    static Session InLevel(string level) => new Session().Play(level, 5);

    static float X(string name) => EngineHost.SceneObjects().First(g => g.name == name).transform.position.x;

    [Fact]
    public void SwipesRunAndTurnTheJumpNeedsGroundAndATapFiresTheWeapon()
    {
        using var s = InLevel("Level1");
        s.Do("touch 0 began 100 500", "frames 1", "touch 0 moved 50 500", "frames 5");
        Assert.False(s.Get<bool>("PlayerControll", "i"));
        Assert.True(X("Player") < 0);
        s.Do("touch 0 ended 50 500", "frames 1", "touch 0 began 900 500", "frames 1", "touch 0 ended 900 500", "frames 1");
        Assert.Equal(1, s.Count("rocketLeft(Clone)"));
    }

    [Fact]
    public void LifeFallsOnKillTriggersAndKitsHealUpTo200()
    {
        using var s = InLevel("Level1");
        s.Do("click PlayerControll Alienhit");
        Assert.True(s.Get<float>("PlayerControll", "lifePlayer") < 200);
        s.Do("click PlayerControll IncreaseLife", "frames 1");
        Assert.Equal(200f, s.Get<float>("PlayerControll", "lifePlayer"));
        Assert.Equal(100f, GameObject.FindGameObjectWithTag("HealthBar").GetComponent<UnityEngine.UI.Image>().rectTransform.sizeDelta.x);
        s.Component<PlayerControll>().transform.position = new Vector3(0, -19);
        s.Do("frames 2");
        Assert.Equal(1, s.Count("playerExplosion(Clone)"));
        s.Do("frames 110");
        Assert.Equal(GameState.gameOver, s.Get<GameState>("ManageGame", "currentGameState"));
    }

    [Fact]
    public void DraggingTheJoystickRunsTheJoystickPlayer()
    {
        using var s = new Session();
        s.Do("click PlayerControll2 Start", "touch 0 began 100 500", "frames 1", "touch 0 moved 400 500", "frames 1",
            "drag 400 300", "frames 10");
        Assert.True(s.Component<PlayerControll2>().transform.position.x > 0.5f);
        s.Do("enddrag", "frames 1");
        Assert.Equal(0f, s.Component<Joystick>().Horizontal);
    }

    [Theory]
    [InlineData("ActBazooka", "rocketRight(Clone)", 1)]
    [InlineData("ActArmThunder", "fireShotDx(Clone)", 1)]
    [InlineData("ActArmIce", "iceShotDx(Clone)", 3)]
    [InlineData("WaterCannon", "colliderWaterDX(Clone)", 1)]
    [InlineData("AirCannon", "colliderAirDX(Clone)", 1)]
    public void EachChosenWeaponFiresItsShotsTowardTheFacing(string choose, string shot, int count)
    {
        using var s = InLevel("Level4");
        s.Do("click InventarioManager " + choose, "touch 0 began 900 500", "frames 1", "touch 0 ended 900 500", "frames 1");
        Assert.Equal(count, s.Count(shot));
    }

    [Fact]
    public void TheBossUfosBarFollowsItsLifeAndItsDeathShowsTheArrow()
    {
        using var s = InLevel("Level1");
        s.Do("click ufoBehaviour DamageUfo");
        Assert.Equal(2.88f, s.Get<GameObject>("ufoBehaviour", "lifeBar").transform.localScale.x, 3);
        s.Component<ufoBehaviour>().lifeUfo = 0.1f;
        s.Do("click ufoBehaviour DamageUfo", "click ufoBehaviour EndLife", "frames 1");
        Assert.Equal(1, s.Count("arrowFinishLevel"));
        Assert.Equal(0, s.Count("alienLight"));
    }

    [Fact]
    public void SpawnersBringEnemiesAndKits()
    {
        using var s = InLevel("Level1");
        s.Do("click LightSpawn SpawAlien", "click ItemsSpawner KitSpawner", "frames 1");
        Assert.Equal(1, s.Count("lightAlien(Clone)"));
        Assert.Equal(1, s.Count("kit(Clone)") + s.Count("kitBomb(Clone)"));
        s.Do("click ItemsSpawner DestroidAllKit", "frames 1");
        Assert.Equal(0, s.Count("kit(Clone)") + s.Count("kitBomb(Clone)"));
    }

    [Fact]
    public void RunningOverCoinsAndGoldBeansAddsThemToTheHud()
    {
        using var s = InLevel("Level5");
        s.Do("touch 0 began 100 500", "frames 1", "touch 0 moved 400 500", "frames 35");
        Assert.Contains("coinsLabel: 1", s.Screen);
        Assert.Contains("scoreGoldBean: 1", s.Screen);
    }

    [Fact]
    public void TheTutorialBazookaFiresAndThrowsTowardTheFacing()
    {
        using var s = new Session();
        s.Do("click ManagerMeny Tutorail", "frames 2", "touch 0 began 100 500", "frames 1", "touch 0 moved 400 500", "frames 3",
            "touch 1 began 900 500", "frames 1", "touch 1 ended 900 500", "click BazookaShot AddBomb", "click BazookaShot ShootingBomb", "frames 1");
        Assert.Equal(1, s.Get<int>("TutorialPlayerr", "a"));
        Assert.Equal(1, s.Count("bombDx(Clone)"));
        s.Do("touch 0 ended 400 500", "frames 1", "touch 0 began 400 500", "frames 1", "touch 0 moved 100 500", "frames 30",
            "touch 1 began 900 500", "frames 1", "touch 1 ended 900 500", "click BazookaShot AddBomb", "click BazookaShot ShootingBomb", "frames 1");
        Assert.Equal(0, s.Get<int>("TutorialPlayerr", "a"));
        Assert.Equal(1, s.Count("bombSx(Clone)"));
        s.Do("click ManagerTutorial ExitTutorial", "frames 1");
        Assert.Contains("[mainMenu]", s.Screen);
    }
}
