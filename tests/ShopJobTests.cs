/*
 * Checks the parts around play: HUD labels, the coin reward earned by play time, the pause
 * inventory, the shop, store purchases, interstitial ads, language, sound and progress reset. Each
 * test uses a fresh Session with its own prefs file. Tests that need to be playing start from
 * InLevel, which plays Level1 for one frame. Tests of saving read PlayerPrefs directly, or call
 * Restart on the same file and look at the next start's screen.
 */
using UnityEngine;
using Xunit;

/// <summary>HUD and reward, pause inventory, shop, packs, ads, language, sound and reset.</summary>
public class ShopJobTests
{
    static Session InLevel(Session s) => s.Play("Level1", 1);

    [Fact]
    public void HudFollowsScoreCoinsAndGold()
    {
        using var s = InLevel(new Session());
        s.Do("click ManageGame AddScore", "click ManageGame AddCoin", "click ManageGame AddCoin", "click ManageGame AddGoldBean");
        Assert.Contains("scoreLabel: 100", s.Screen);
        Assert.Contains("coinsLabel: 2", s.Screen);
        Assert.Contains("scoreGoldBean: 1", s.Screen);
    }

    [Fact]
    public void HundredCoinsNeedSixHundredSecondsOfPlayAndAreSaved()
    {
        var first = new Session();
        // Set before the restart so the next start reads it; 360 seconds fall short, the reward is
        // refused and coin stays 0.
        PlayerPrefs.SetInt("time", 360);
        using var s = InLevel(first.Restart());
        s.Do("frames 1", "click ManageGame OneUndredCoins");
        Assert.Equal(0, s.Get<int>("ManageGame", "coin"));
        Assert.Contains("coin100Nonok", s.Screen);
        // After the level is destroyed and started again coin100ok shows, and taking the reward
        // saves 100 coins and resets time to 0.
        s.Do("click ManageGame DestroyLvl", "click ManageGame StartGame", "frames 1");
        Assert.Contains("coin100ok", s.Screen);
        s.Do("click ManageGame OneUndredCoins");
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("time"));
        Assert.Contains("coinsLabel: 100", s.Screen);
    }

    [Fact]
    public void PauseInventoryChoosesWeaponsAndCostumesAndLeavesToTheMenu()
    {
        using var s = InLevel(new Session());
        // Opening the inventory sets time scale 0; choosing a weapon and a costume sets it back to
        // 1 and weapon to 3.
        s.Do("click InventarioManager ActInventario", "frames 1");
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("[inventario]", s.Screen);
        s.Do("click InventarioManager ActArmThunder", "click InventarioManager AddressJeans", "frames 1");
        Assert.Equal(3, s.Get<int>("PlayerControll", "weapon"));
        Assert.Equal(1f, Time.timeScale);
        // The three active counts sum to 3, while no ShotRockets object is active.
        Assert.Equal(1, s.Count("ThunderShot") + s.Count("item1") + s.Count("flag1") - 2);
        Assert.Equal(0, s.Count("ShotRockets"));
        s.Do("click InventarioManager ExitinTHeGame", "frames 1");
        Assert.Equal(0, s.Count("level1(Clone)"));
        Assert.Contains("[mainMenu]", s.Screen);
        // RestarCamera makes the camera animator play MovimentCameraFiveLvl.
        s.Do("click InventarioManager RestarCamera");
        Assert.Equal("MovimentCameraFiveLvl", s.Get<Animator>("InventarioManager", "movimentoCamera").playedState);
    }

    [Fact]
    public void LeavingFromTheOpenInventoryLetsTheNextLevelsComicRun()
    {
        using var s = new Session().Play("Level1", 5);
        // Leaving from an open inventory and starting Level1 again, 310 frames still reach page2,
        // so the comic runs.
        s.Do("click InventarioManager ActInventario", "frames 1", "click InventarioManager ExitinTHeGame",
            "click ManagerMeny StartGame", "click ManagerSelectLevel Level1", "frames 310");
        Assert.Contains("  page2", s.Screen);
    }

    [Fact]
    public void ShopBuysWithEnoughCoinsOrGoldOnlyAndShowsOwnedItemsNextStart()
    {
        using var s = new Session();
        // With no coins or gold both buys fail: weapons0 is not shown and ThunderWeapon stays 0.
        s.Do("click ManagerMeny Shop", "click BuyWeapon BuyThunderWeapon", "click BuyWeapon BuyJeans", "frames 1");
        Assert.DoesNotContain("  weapons0", s.Screen);
        Assert.Equal(0, PlayerPrefs.GetInt("ThunderWeapon"));
        // One gold bean buys the thunder weapon and is spent, leaving gold 0; ActShopCoin shows
        // the coin shop.
        s.Do("click ManageGame AddGoldBean", "click BuyWeapon BuyThunderWeapon", "click BuyWeapon ActShopCoin", "frames 1");
        Assert.Contains("  weapons0", s.Screen);
        Assert.Contains("  coinShop", s.Screen);
        Assert.Equal(0, s.Get<int>("ManageGame", "gold"));
        // The next start reads the purchase from prefs: weapons0 shows and interrogativo0 does
        // not.
        using var next = s.Restart();
        next.Do("click ManagerMeny Shop", "frames 1");
        Assert.Contains("  weapons0", next.Screen);
        Assert.DoesNotContain("interrogativo0", next.Screen);
    }

    [Fact]
    public void StoreAnswersUnpaidUnlessTheTestMakesItPay()
    {
        using var s = new Session();
        // The store answers failed until answerPaid is set; then coin250 and gold25 add 250 coins
        // and 25 gold, and restore reports it is not supported.
        Assert.Contains("OnPurchaseFailed", s.Do("click Purchaser BuyProductID coin250"));
        Assert.Equal(0, s.Get<int>("ManageGame", "coin"));
        UnityEngine.Purchasing.StoreStandIn.answerPaid = true;
        s.Do("click Purchaser BuyProductID coin250", "click Purchaser BuyProductID gold25");
        Assert.Equal(250, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(25, PlayerPrefs.GetInt("Gold"));
        Assert.Contains("not supported", s.Do("click Purchaser RestorePurchases").ToLowerInvariant());
    }

    [Fact]
    public void AnInterstitialIsRequestedAtGameOverAndShownOnRepeat()
    {
        using var s = InLevel(new Session());
        // The first repeat shows an ad, the next shows none, and a game over makes the next repeat
        // show one again.
        Assert.Contains("Interstitial ad shown", s.Do("click ManageGame RipetiLvl"));
        Assert.DoesNotContain("Interstitial", s.Do("click ManageGame RipetiLvl"));
        s.Do("click ManageGame GameOver");
        Assert.Contains("Interstitial ad shown", s.Do("click ManageGame RipetiLvl"));
    }

    [Fact]
    public void LanguageSwitchRewritesLabelsAlternatesAndIsSaved()
    {
        using var s = new Session();
        // One switch saves IT and rewrites the start label. The restart shows the same screen, and
        // a second switch brings START GAME back.
        s.Do("click LanguageController ChangeLanguageButtonFunction", "frames 1");
        Assert.Equal("IT", PlayerPrefs.GetString("Language"));
        Assert.DoesNotContain("startGame: START GAME", s.Screen);
        using var next = s.Restart();
        next.Do("frames 1");
        Assert.Equal(s.Screen, next.Screen);
        next.Do("click LanguageController ChangeLanguageButtonFunction", "frames 1");
        Assert.Contains("startGame: START GAME", next.Screen);
    }

    [Fact]
    public void SoundTogglesTheListenerAndTheOnMark()
    {
        using var s = new Session();
        // SoundAct mutes the listener and hides onSound; a second call sets volume back to 1.
        s.Do("click InventarioManager SoundAct");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0, s.Count("onSound"));
        s.Do("click InventarioManager SoundAct");
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void ZeroProgressClearsSavedProgress()
    {
        using var s = InLevel(new Session());
        // Coins are saved by the game over and UnlockedLevel is set by hand; ZeroProgress sets
        // both to 0, and the next start lists no level2.
        s.Do("click ManageGame AddCoin", "click ManageGame GameOver");
        PlayerPrefs.SetInt("UnlockedLevel", 4);
        s.Do("click InventarioManager ZeroProgress");
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockedLevel"));
        using var next = s.Restart();
        next.Do("click ManagerMeny StartGame", "frames 1");
        Assert.DoesNotContain("level2", next.Screen);
    }
}
