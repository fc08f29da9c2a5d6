/*
 * Drives the whole game through Session, which feeds host events such as clicks, touches and frame
 * steps, and checks the results through the printed screen, named active scene objects, ManageGame
 * fields and PlayerPrefs. Each test opens its own Session, whose prefs file is deleted on dispose.
 * Restart starts the program again on the same file, so anything set in PlayerPrefs or saved by
 * play is what the next start reads. Frame counts are chosen to pass timed steps such as comic
 * pages or the level timer, and Play skips the comic by calling what its last page would.
 */
using UnityEngine;
using Xunit;
using static Session;

/// <summary>Menus, level select, comic, playing, game over and winning a level.</summary>
public class MenuJobTests
{
    [Fact]
    public void MainMenuOpensLevelSelectShopAndExitAndATouchExplodes()
    {
        using var s = new Session();
        // A touch that begins and then stays still for a frame makes one explosion(Clone); Count
        // sees only active objects with exactly that name.
        s.Do("touch 0 began 500 500", "frames 1", "touch 0 stationary 500 500", "frames 1");
        Assert.Equal(1, s.Count("explosion(Clone)"));
        s.Do("click ManagerMeny Shop", "frames 1");
        Assert.Contains("[negozio]", s.Screen);
        // Leaving the shop and asking to exit in one step leaves the exit question on the screen.
        s.Do("click ManagerMeny ExitShop", "click ManagerMeny ActRequestExit", "frames 1");
        Assert.Contains("domanda: exit game ?", s.Screen);
        // StartGame is clicked while the exit question is up, and level select still opens and
        // replaces the main menu.
        s.Do("click ManagerMeny StartGame", "frames 1");
        Assert.Contains("[levelSelect]", s.Screen);
        Assert.DoesNotContain("[mainMenu]", s.Screen);
        s.Do("click ManagerMeny CloseGame");
        // CloseGame is checked through the host's Quit flag, so no frames are needed after it.
        Assert.True(s.Host.Quit);
    }

    [Fact]
    public void LevelSelectShowsUnlockedLevelsAndEveryThirdStartShowsAnAd()
    {
        using var first = new Session();
        // Written after the first Session started, so only the restarted Session below reads it:
        // with 3 unlocked, level3 is listed and level4 is not.
        PlayerPrefs.SetInt("UnlockedLevel", 3);
        using var s = first.Restart();
        s.Do("click ManagerMeny StartGame", "frames 1");
        Assert.Contains("  level3", s.Screen);
        Assert.DoesNotContain("level4", s.Screen);
        // Levels 1 and 2 are each started and left. Those two starts print no ad, and the third
        // start, Level3, prints one.
        string ads = s.Do("click ManagerSelectLevel Level1", "click ManageGame LevelMenù",
            "click ManagerSelectLevel Level2", "click ManageGame LevelMenù");
        Assert.DoesNotContain("Interstitial ad shown", ads);
        Assert.Contains("Interstitial ad shown", s.Do("click ManagerSelectLevel Level3"));
        // After the third start the game is in the anime state, the comic, not yet playing.
        Assert.Equal(GameState.anime, s.Get<GameState>("ManageGame", "currentGameState"));
        s.Do("click ManageGame LevelMenù", "click ManagerSelectLevel ExitMenuLvl", "frames 1");
        Assert.Contains("[mainMenu]", s.Screen);
    }

    [Fact]
    public void ComicPagesAdvanceAndTheInstructionPanelsSkip()
    {
        using var s = new Session();
        s.Do("click ManagerMeny StartGame", "click ManagerSelectLevel Level1", "frames 10");
        Assert.Contains("  page1", s.Screen);
        // 300 frames pass the first page's timer on their own; SkipPage then moves to page3
        // without waiting.
        s.Do("frames 300");
        Assert.Contains("  page2", s.Screen);
        s.Do("click ManagerAnime SkipPage", "frames 10");
        Assert.Contains("  page3", s.Screen);
        // After more waiting and one more skip, 760 frames run the comic out to the first
        // instruction panel. Each SkipTutorial then shows the next panel until none is left.
        s.Do("frames 500", "click ManagerAnime SkipPage", "frames 760");
        Assert.Contains("  panelTutorial1", s.Screen);
        s.Do("click ManageGame SkipTutorial");
        Assert.Contains("  panelTutorial2", s.Screen);
        s.Do("click ManageGame SkipTutorial");
        Assert.DoesNotContain("panelTutorial", s.Screen);
        // Starting Level1 again from the main menu shows page1 afresh and no page left over from
        // the earlier run.
        s.Do("click ManageGame MainMenù", "click ManagerMeny StartGame", "click ManagerSelectLevel Level1", "frames 10");
        Assert.Contains("  page1", s.Screen);
        Assert.DoesNotContain("page6", s.Screen);
    }

    [Fact]
    public void Level2sSecondComicPageRunsItsOwn16Seconds()
    {
        using var s = new Session();
        // Level2's comic reaches page8 here, and the 310 frames below are what that page needs
        // before panelTutorial3 shows.
        s.Do("click ManagerMeny StartGame", "click ManagerSelectLevel Level2", "frames 400", "click ManagerAnime SkipPage", "frames 500");
        Assert.Contains("  page8", s.Screen);
        s.Do("frames 310");
        Assert.Contains("  panelTutorial3", s.Screen);
    }

    [Fact]
    public void PlayingALevelSpawnsItRunsTheTimerAndTheTimeOutEndsTheGame()
    {
        using var s = new Session().Play("Level5", 50);
        Assert.Equal(1, s.Count("level5(Clone)"));
        Assert.Contains("timeLvl: 179", s.Screen);
        s.Component<PlayerControll>().lifePlayer = 100000; // the level's enemies would end the game first
        // 9000 frames leave the game still running, and 150 more let the timer end it with
        // gameOverFinishLive.
        s.Do("frames 9000");
        Assert.Equal(GameState.inTheGame, s.Get<GameState>("ManageGame", "currentGameState"));
        s.Do("frames 150");
        Assert.Equal(GameState.gameOver, s.Get<GameState>("ManageGame", "currentGameState"));
        Assert.Contains("  gameOverFinishLive", s.Screen);
    }

    [Fact]
    public void ABiteWhileTheDeathExplosionRunsEndsTheGameTwiceAndTheGameGoesOn()
    {
        using var s = new Session().Play("Level1", 5);
        // With life 1 a single Alienhit ends the life. The second hit comes 50 frames later while
        // the first one's effects still run, and the game must still settle in gameOver with the
        // menu reachable.
        s.Component<PlayerControll>().lifePlayer = 1;
        var errors = s.Do("click PlayerControll Alienhit", "frames 50", "click PlayerControll Alienhit", "frames 120");
        Assert.Contains("ArgumentOutOfRangeException", errors);
        Assert.Equal(GameState.gameOver, s.Get<GameState>("ManageGame", "currentGameState"));
        Assert.Contains("  gameOverFinishLive", s.Do("screen"));
        s.Do("click ManageGame MainMenù", "frames 1");
        Assert.Contains("[mainMenu]", s.Screen);
    }

    [Fact]
    public void GameOverShowsAndSavesTotalsAndTenEscapedAliensEndTheGame()
    {
        // Zero frames, so nothing in the level has run and the totals below come only from these
        // clicks.
        using var s = new Session().Play("Level2", 0);
        s.Do("click ManageGame AddCoin", "click ManageGame AddGoldBean", "click ManageGame AddScore");
        // Nine escapes keep the game going; the tenth ends it with gameOverAlienEscape.
        for (int i = 0; i < 9; i++) s.Do("click ManageGame AddAlienEscape");
        Assert.Equal(GameState.inTheGame, s.Get<GameState>("ManageGame", "currentGameState"));
        s.Do("click ManageGame AddAlienEscape", "frames 1");
        Assert.Contains("gameOverAlienEscape", s.Screen);
        // One AddScore gives 100, which is shown as max score and saved as Record, while the coin
        // and the gold bean are saved as Coins and Gold.
        Assert.Contains("scoreMaxLabel: 100", s.Screen);
        Assert.Equal(1, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(100, PlayerPrefs.GetInt("Record"));
        s.Do("click ManageGame RipetiLvl", "frames 1");
        Assert.Equal(1, s.Count("level1(Clone)"));
        s.Do("click ManageGame MainMenù", "frames 1");
        Assert.Contains("[mainMenu]", s.Screen);
    }

    /// <summary>Runs the player past the level's closed exit, which wins nothing, then from the start again once the boss opens it.</summary>
    static Session WinAfterTheBoss(string level, System.Action<Session> openTheExit)
    {
        var s = new Session().Play(level, 5);
        // Running right for 100 frames and lifting the finger reaches the closed exit, and the
        // game must still be inTheGame.
        s.Do(RunRight);
        s.Do("frames 100", "touch 0 ended 400 500", "frames 1");
        Assert.Equal(GameState.inTheGame, s.Get<GameState>("ManageGame", "currentGameState"));
        // The player is put back near the start so the second run covers the same way once the
        // callback has opened the exit.
        s.Component<PlayerControll>().transform.position = new Vector3(0, 1);
        openTheExit(s);
        s.Do(RunRight);
        s.Do("frames 100");
        Assert.Equal(GameState.winLevel, s.Get<GameState>("ManageGame", "currentGameState"));
        return s;
    }

    [Fact]
    public void Level1IsWonOnlyOnceTheUfoFallsAndItsArrowIsTouchedAndTheWinUnlocksLevel2()
    {
        using var s = WinAfterTheBoss("Level1", game =>
        {
            // The thunder weapon is armed, then a tap fires every 20 frames until arrowFinishLevel
            // appears, at most 100 times.
            game.Do("click InventarioManager ActArmThunder");
            for (int shot = 0; shot < 100 && game.Count("arrowFinishLevel") == 0; shot++) { game.Do(Tap); game.Do("frames 20"); }
        });
        Assert.Contains("[finishLevel]", s.Screen);
        // The win saves UnlockedLevel 2, so the restarted Session lists level2 in level select.
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevel"));
        Assert.True(s.Count("fireworks(Clone)") > 0);
        using var next = s.Restart();
        next.Do("click ManagerMeny StartGame", "frames 1");
        Assert.Contains("  level2", next.Screen);
    }

    [Fact]
    public void Level2IsWonOnlyOnceTheBossAlienDiesAndTheWinUnlocksLevel3()
    {
        // KillEnemy on BossAlien is what opens Level2's exit here.
        using var s = WinAfterTheBoss("Level2", game => game.Do("click BossAlien KillEnemy", "frames 1"));
        Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevel"));
    }

    [Fact]
    public void TheRecordOnlyRises()
    {
        using var s = new Session().Play("Level1", 0);
        // Score 100 ends in a game over, then the level is repeated, started again and ends at
        // score 0. The saved and shown max stays 100 while the shown score is 0.
        s.Do("click ManageGame AddScore", "click ManageGame GameOver", "click ManageGame MenùStart",
            "click ManageGame RipetiLvl", "click ManageGame StartGame", "click ManageGame GameOver", "frames 1");
        Assert.Equal(100, PlayerPrefs.GetInt("Record"));
        Assert.Contains("scoreLabel: 0", s.Screen);
        Assert.Contains("scoreMaxLabel: 100", s.Screen);
    }
}
