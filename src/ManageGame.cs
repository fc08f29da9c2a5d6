/*
 * Runs a level-based game session in Unity through a single ManageGame instance, exposed by the
 * static manager field. It switches canvases with ChangeGameState, spawns level prefabs from
 * allLevel into currentLvl, and destroys them when the player wins or loses. Each frame Update
 * counts down the level timer, kills the player when it runs out during play, and toggles the
 * 100-coin reward buttons. Coins, gold and the reward counter are read from PlayerPrefs in Awake
 * and written back on purchases, rewards, wins and game overs. One path through a run is
 * FirstStartGame, then Anime, then MenùStart called by ManagerAnime, then StartGame or RipetiLvl
 * to spawn the level, and finally WinLevel or GameOver, whose DestroyLvl must follow a spawn.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ManageGame : MonoBehaviour

{
    /// <summary>
    /// Static handle to the last ManageGame whose Awake ran; ManagerAnime reaches numberLevel and
    /// MenùStart through it.
    /// </summary>
    public static ManageGame manager;
    /// <summary>
    /// Last state passed to ChangeGameState, starting as menù from Awake; Update applies the timer
    /// timeout only while it is inTheGame.
    /// </summary>
    public GameState currentGameState;
    public Text scorePlayer, scorPlayerGO, maxScoreGO;
    public Canvas menù, gameOver, screenGame, finishLevel, menùAnime, tutorialCanvas;
    public Text timeLvl;
    public GameObject clessidra;

    public GameObject panelTutorial1, panelTutorial2,
                                            panelTutorial3, panelTutorial4, panelTutorial5,
                                            panelTutorial6, panelTutorial7;

    public AudioSource win, lose;
    public GameObject fuochi;
    public GameObject fondoGame;
    public GameObject zonaTurorial;
    public GameObject coin100ok, coin100Nonok;

    public GameObject gameOverFinishLive, gameOverAlienEscape;
    public GameObject adManager;
    /// <summary>
    /// coin and gold are loaded from and saved to the PlayerPrefs keys "Coins" and "Gold"; score
    /// grows by 100 per AddScore and is reset by MenùStart.
    /// </summary>
    public int score, coin, gold;
    /// <summary>
    /// Aliens that got away this run; reaching 10 in AddAlienEscape ends the game, and MenùStart
    /// resets it to 0.
    /// </summary>
    public int alienEscape;
    /// <summary>
    /// Step counter for SkipTutorial: it is 0 before the level 1 panels, and MenùStart sets it to 2
    /// when it opens the single panel for levels 2 to 5 and 7.
    /// </summary>
    private int panelTutorialExecute;

    #region LvlCreation

    public List<GameObject> allLevel = new List<GameObject>();
    /// <summary>
    /// Spawned level instances; DestroyLvl removes element 0, and levelAct keeps ChangeLevel and
    /// RepeatLvl from adding another one before that happens.
    /// </summary>
    public List<GameObject> currentLvl = new List<GameObject>();
    #endregion
    #region Level
    /// <summary>
    /// True from the moment a level is spawned until DestroyLvl clears it; while it is true,
    /// ChangeLevel and RepeatLvl spawn nothing.
    /// </summary>
    private bool levelAct;
    public bool menuLvl;
    public GameObject fumetti;

    public Transform positionLvl1, positionLvl2, positionLvl3;
    /// <summary>
    /// Chooses the prefab, spawn point, timer and tutorial panel: ChangeLevel handles 1 to 5 and 7,
    /// while 6 is handled only by RepeatLvl.
    /// </summary>
    public int numberLevel;
    /// <summary>
    /// Only RepeatLvl reads this, and it sets it to true on entry, so the value left between calls
    /// has no effect.
    /// </summary>
    private bool repeatLevel = true;
    public bool tutorial, shop;
    #endregion

    #region Time
    //Time
    public float infiniteTIme = 32f;
    #endregion

    #region Time100Coins
    /// <summary>
    /// Reward counter saved under the "time" key; ChangeLevel adds 120 per level start, and 600 or
    /// more unlocks the 100-coin reward, e.g. five starts from 0 give 5 × 120 = 600.
    /// </summary>
    public int timeRewardCoins = 7000;
    /// <summary>
    /// Latch that stays 0 while the timeout can still fire and becomes 1 once Update has destroyed
    /// the player; StartGame and RipetiLvl set it back to 0.
    /// </summary>
    private int timedOut;
    #endregion

    private void Awake()
    {   //prima funzione chiamata all'avvio dello script. Prima dello start function
        //stato di gioco Menu
        currentGameState = GameState.menù;
        manager = this;//inizializzo manager

        //at the start, all UI are disabled but the main menù
        gameOver.enabled = false;
        win.enabled = false;
        lose.enabled = false;
        fuochi.SetActive(false);
        //getCoin/Gold/FreeTime
        timeRewardCoins = 0;

        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a first launch starts
        // with 0 coins, 0 gold and a reward counter of 0.
        coin = PlayerPrefs.GetInt("Coins");
        gold = PlayerPrefs.GetInt("Gold");
        timeRewardCoins = PlayerPrefs.GetInt("time");

        // Needs ViewInGame.sharedInstance to be assigned before this Awake runs, since both
        // display refreshes go through it.
        ViewInGame.sharedInstance.UpdateCoins();
        ViewInGame.sharedInstance.UpdateGoldBean();
    }

    void Start()
    {
    }

    /// <summary>
    /// Picks the first screen. The comic intro runs only when tutorial and shop are both false and
    /// menuLvl is false. tutorial and shop are tested separately, so if both are true, Tutorial
    /// runs and then Shop.
    /// </summary>
    public void FirstStartGame()
    {
        if ((!tutorial == true) && (!shop == true) && (menuLvl == false))
        {
            tutorialCanvas.enabled = false;
            Anime();
        }
        if (tutorial == true)
        {
            Tutorial();
        }
        if (shop == true)
        {
            Shop();
        }
    }

    void Update()
    {
        //add globalTimer - lvlTimer
        infiniteTIme -= Time.deltaTime;
        // "f0" shows the remaining seconds with no decimals, e.g. 42.6 shows as "43"; the
        // countdown keeps running past zero in every state.
        timeLvl.text = infiniteTIme.ToString("f0");
        //Level checker - if levelTimer finish
        //playe is dead
        if (infiniteTIme < -0.9f && timedOut == 0)
        {
            if (currentGameState == GameState.inTheGame)
            {
                // Life is zeroed before DestroyPlayer, and timedOut is latched right after, so a
                // timeout destroys the player only once per run.
                PlayerControll.sharedinstance.lifePlayer = 0;
                PlayerControll.sharedinstance.DestroyPlayer();

                timedOut = 1;
            }
        }
        //Reward coin checker
        
        if (timeRewardCoins >= 600)
        {
            // Exactly one of the two reward buttons is active each frame, so the unlocked one
            // appears as soon as the counter reaches 600 and hides again after OneUndredCoins
            // resets it.
            coin100ok.SetActive(true);
            coin100Nonok.SetActive(false);
        }
        else
        {
            coin100ok.SetActive(false);
            coin100Nonok.SetActive(true);

        }
    }
    /// <summary>
    /// Grants 100 coins only when the reward counter is at least 600. It shows an interstitial ad
    /// through the AdmobScript on adManager, saves the new balance, and zeroes the counter in
    /// memory and in PlayerPrefs. It then swaps the buttons at once instead of waiting for Update;
    /// below 600 it does nothing.
    /// </summary>
    public void OneUndredCoins()
    {
        if (timeRewardCoins >= 600)
        {
            adManager.GetComponent<AdmobScript>().showInterstitialAd();

            coin = coin + 100;
            //Aggiorno il ViewInGame UI
            ViewInGame.sharedInstance.UpdateCoins();
            PlayerPrefs.SetInt("Coins", coin);
            timeRewardCoins = 0;
            PlayerPrefs.SetInt("time", 0);
            coin100ok.SetActive(false);
            coin100Nonok.SetActive(true);

        }
    }

    /// <summary>
    /// Adds a fixed 100 points per call and refreshes the display; nothing is saved here.
    /// </summary>
    public void AddScore()
    {
        score = score + 100;
        //Aggiorno il ViewInGame UI
        ViewInGame.sharedInstance.UpdateScore();
    }

    /// <summary>
    /// Adds one coin in memory only; it reaches PlayerPrefs at the next GameOver, WinLevel,
    /// SavePurchaser, RemoveCoin or OneUndredCoins.
    /// </summary>
    public void AddCoin()
    {
        coin++;
        //Aggiorno il ViewInGame UI
        ViewInGame.sharedInstance.UpdateCoins();
    }
    /// <summary>
    /// Deducts price, refreshes the display and saves at once, so coins gained through AddCoin and
    /// not yet saved are written along with it.
    /// </summary>
    public void RemoveCoin(int price)
    {
        coin = coin - price;
        ViewInGame.sharedInstance.UpdateCoins();
        PlayerPrefs.SetInt("Coins", coin);
    }

    /// <summary>
    /// Writes the in-memory coin and gold balances to PlayerPrefs without changing them.
    /// </summary>
    public void SavePurchaser()
    {
        PlayerPrefs.SetInt("Coins", coin);
        PlayerPrefs.SetInt("Gold", gold);
    }

    /// <summary>
    /// Adds one gold bean in memory; like AddCoin, it is saved only by a later save call.
    /// </summary>
    public void AddGoldBean()
    {
        gold++;

        //Aggiorno il ViewInGame UI
        ViewInGame.sharedInstance.UpdateGoldBean();

    }
    /// <summary>
    /// Gold counterpart of RemoveCoin: it deducts, refreshes the display and saves immediately.
    /// </summary>
    public void RemoveGold(int price)
    {
        gold = gold - price;
        ViewInGame.sharedInstance.UpdateGoldBean();
        PlayerPrefs.SetInt("Gold", gold);

    }

    /// <summary>
    /// The tenth escape switches the game-over screen to its alien-escape panel before calling
    /// GameOver; because the test is == 10, later escapes in the same run do not call GameOver
    /// again.
    /// </summary>
    public void AddAlienEscape()
    {
        alienEscape++;
        if (alienEscape == 10)
        {
            gameOverFinishLive.SetActive(false);
            gameOverAlienEscape.SetActive(true);

            GameOver();
        }
    }


    /// <summary>
    /// Returns to the main menu and deactivates this GameObject, which stops Update, so the level
    /// timer and reward buttons freeze until the object is active again.
    /// </summary>
    public void MainMenù()
    {
        ChangeGameState(GameState.menù);
        //ho tornato al menu: stato Menu
        tutorialCanvas.enabled = false;
        zonaTurorial.SetActive(false);
        ManagerMeny.sharedInstance.allCanvas.SetActive(false);
        menuLvl = false;
        ManagerMeny.sharedInstance.menu.SetActive(true);
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the level-select manager, clears the win and lose effects, and deactivates this
    /// GameObject; unlike MainMenù it leaves currentGameState unchanged.
    /// </summary>
    public void LevelMenù()
    {
        ManagerSelectLevel.sharedInstance.thisManager.SetActive(true);
        win.enabled = false;
        lose.enabled = false;
        fuochi.SetActive(false);
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// Starts the tutorial as an in-game state. The timer text is hidden and the timer is set to
    /// 99999 seconds, so Update's timeout cannot fire in practice. The player is then restarted
    /// with item 1 active instead of item 0.
    /// </summary>
    public void Tutorial()
    { //StartGame
        ChangeGameState(GameState.inTheGame);

        zonaTurorial.SetActive(true);
        tutorialCanvas.enabled = true;
        fondoGame.SetActive(false);

        //for Tutorial, i disable all board and time
        timeLvl.enabled = false;
        infiniteTIme = 99999;

        PlayerControll.sharedinstance.Start();

        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(true);
    }

    /// <summary>
    /// Hides every canvas and the win and lose effects without calling ChangeGameState, so
    /// currentGameState keeps its previous value.
    /// </summary>
    public void Shop()
    {
        //disabili prima tutti i canvas

        menù.enabled = false;
        screenGame.enabled = false;
        finishLevel.enabled = false;
        gameOver.enabled = false;
        menùAnime.enabled = false;
        win.enabled = false;
        lose.enabled = false;
        tutorialCanvas.enabled = false;
    }
    /// <summary>
    /// Runs when a comic sequence ends: it switches to the menu state, opens the tutorial panel for
    /// numberLevel, and rewinds ManagerAnime to page 1 with its timer at 0 and the skip button
    /// hidden. Levels 2 to 5 and 7 set panelTutorialExecute to 2, so SkipTutorial's next call
    /// reaches 3 and closes the panel. Level 7 does not rewind ManagerAnime, and any other number
    /// opens no panel.
    /// </summary>
    public void MenùStart()
    {
        ChangeGameState(GameState.menù);
        //ho tornato al menu: stato Menu
        tutorialCanvas.enabled = false;

        // Level 1 leaves panelTutorialExecute at the 0 that SkipTutorial restores, so two taps
        // step from panel 1 to panel 2 and then close both.
        if (numberLevel == 1)
        {
            fumetti.SetActive(false);

            panelTutorial1.SetActive(true);

            ManagerAnime.sharedIstance.timePassedSinceLast = 0;
            ManagerAnime.sharedIstance.page = 1;

            ManagerAnime.sharedIstance.bottomSkip.SetActive(false);
        }
        if (numberLevel == 2)
        {
            fumetti.SetActive(false);

            panelTutorial3.SetActive(true);

            panelTutorialExecute = 2;

            ManagerAnime.sharedIstance.timePassedSinceLast = 0;
            ManagerAnime.sharedIstance.page = 1;

            ManagerAnime.sharedIstance.bottomSkip.SetActive(false);
        }
        if (numberLevel == 3)
        {
            fumetti.SetActive(false);

            panelTutorial4.SetActive(true);

            panelTutorialExecute = 2;

            ManagerAnime.sharedIstance.timePassedSinceLast = 0;
            ManagerAnime.sharedIstance.page = 1;

            ManagerAnime.sharedIstance.bottomSkip.SetActive(false);
        }
        if (numberLevel == 4)
        {
            fumetti.SetActive(false);

            panelTutorial5.SetActive(true);

            panelTutorialExecute = 2;

            ManagerAnime.sharedIstance.timePassedSinceLast = 0;
            ManagerAnime.sharedIstance.page = 1;

            ManagerAnime.sharedIstance.bottomSkip.SetActive(false);
        }
        if (numberLevel == 5)
        {
            fumetti.SetActive(false);

            panelTutorial6.SetActive(true);

            panelTutorialExecute = 2;

            ManagerAnime.sharedIstance.timePassedSinceLast = 0;
            ManagerAnime.sharedIstance.page = 1;

            ManagerAnime.sharedIstance.bottomSkip.SetActive(false);
        }
        if (numberLevel == 7)
        {
            fumetti.SetActive(false);

            panelTutorial7.SetActive(true);

            panelTutorialExecute = 2;
        }

        // The run counters are reset here for every level number, before StartGame or RipetiLvl
        // spawns the level.
        score = 0;
        alienEscape = 0;
    }

    /// <summary>
    /// Replays a level after an interstitial ad: RepeatLvl spawns the earlier level without adding
    /// reward time, and then the timeout latch, the player and the displays are reset the same way
    /// StartGame does.
    /// </summary>
    public void RipetiLvl()
    {

        ChangeGameState(GameState.inTheGame);

        //callAdmob
        adManager.GetComponent<AdmobScript>().showInterstitialAd();

        RepeatLvl();


        timedOut = 0;
        PlayerControll.sharedinstance.Start();
        ViewInGame.sharedInstance.UpdateCoins();
        ViewInGame.sharedInstance.UpdateScore();

    }
    /// <summary>
    /// Starts the level given by numberLevel. The in-game canvases come first, then ChangeLevel
    /// spawns the prefab and sets the timer, and finally timedOut is cleared so the new countdown
    /// can kill the player again.
    /// </summary>
    public void StartGame()
    {
        //entro nel gioco: sono nello STATO InTheGame
        ChangeGameState(GameState.inTheGame);

        ChangeLevel();


        timedOut = 0;
        PlayerControll.sharedinstance.Start();
        ViewInGame.sharedInstance.UpdateCoins();
        ViewInGame.sharedInstance.UpdateScore();


    }

    /// <summary>
    /// Ends the run: it requests the next interstitial, fills the game-over screen through
    /// ViewGameOver and saves coins and gold. It then removes the level with DestroyLvl, which
    /// needs an entry in currentLvl.
    /// </summary>
    public void GameOver()
    {
        //stato GameOver
        ChangeGameState(GameState.gameOver);
        adManager.GetComponent<AdmobScript>().RequestInterstitial();
        //attivo schermata GameOver
        lose.enabled = true;

        InventarioManager.sharedInstance.RestarCamera();

        ViewGameOver.sharedInstance.CoinsCollection();
        ViewGameOver.sharedInstance.GoldBeanCollection();
        ViewGameOver.sharedInstance.FinalScore();
        ViewGameOver.sharedInstance.RecordScore();


        PlayerPrefs.SetInt("Coins", coin);
        PlayerPrefs.SetInt("Gold", gold);
        DestroyLvl();


    }

    /// <summary>
    /// Only hides the main canvases; win, lose and fuochi keep their state, and Update's countdown
    /// keeps running while the timeout stays off.
    /// </summary>
    public void PauseGame()
    {
        //mettiil gioco in pausa
        ChangeGameState(GameState.pauseGame);
    }


    /// <summary>
    /// Win counterpart of GameOver that also shows fireworks and deactivates the player's
    /// GameObject. The winLevel branch of ChangeGameState leaves win and fuochi alone, so enabling
    /// them afterwards is what makes them show.
    /// </summary>
    public void WinLevel()
    {
        //stato Finish Level
        ChangeGameState(GameState.winLevel);


        adManager.GetComponent<AdmobScript>().RequestInterstitial();
        win.enabled = true;

        DestroyLvl();

        //attivo i fuochi d'artificio
        fuochi.SetActive(true);

        ViewWinLvl.sharedInstance.CoinsCollection();
        ViewWinLvl.sharedInstance.GoldBeanCollection();
        ViewWinLvl.sharedInstance.FinalScore();
        ViewWinLvl.sharedInstance.RecordScore();
        //SalvaPunteggio

        PlayerPrefs.SetInt("Coins", coin);
        PlayerPrefs.SetInt("Gold", gold);


        InventarioManager.sharedInstance.RestarCamera();

        //fermo il player
        PlayerControll.sharedinstance.gameObject.SetActive(false);

    }

    /// <summary>
    /// Spawns the level for numberLevel once. Levels 1 to 5 use allLevel[numberLevel - 1] and level
    /// 7 uses allLevel[5], at positionLvl1 for 1 and 7, positionLvl2 for 2 and positionLvl3 for 3
    /// to 5. Each spawn sets the timer (120 s, 180 s for level 5, 30 s for level 7) and adds 120 to
    /// the saved reward counter. If levelAct is already true or the number is not handled, only the
    /// timer text is re-enabled.
    /// </summary>
    public void ChangeLevel()
    {
        timeLvl.enabled = true;
        if ((numberLevel == 1) && (levelAct == false))
        {
            levelAct = true;
            GameObject level = Instantiate(allLevel[0], positionLvl1.transform.position, Quaternion.identity);
            infiniteTIme = 120;

            timeRewardCoins = timeRewardCoins + 120;
            PlayerPrefs.SetInt("time", timeRewardCoins);

            currentLvl.Add(level);
        }
        if ((numberLevel == 2) && (levelAct == false))
        {
            levelAct = true;
            GameObject level = Instantiate(allLevel[1], positionLvl2.transform.position, Quaternion.identity);
            infiniteTIme = 120;
            timeRewardCoins = timeRewardCoins + 120;
            PlayerPrefs.SetInt("time", timeRewardCoins);

            currentLvl.Add(level);
        }
        if ((numberLevel == 3) && (levelAct == false))
        {
            levelAct = true;
            GameObject level = Instantiate(allLevel[2], positionLvl3.transform.position, Quaternion.identity);
            infiniteTIme = 120;

            timeRewardCoins = timeRewardCoins + 120;
            PlayerPrefs.SetInt("time", timeRewardCoins);

            currentLvl.Add(level);
        }
        if ((numberLevel == 4) && (levelAct == false))
        {
            levelAct = true;
            GameObject level = Instantiate(allLevel[3], positionLvl3.transform.position, Quaternion.identity);
            infiniteTIme = 120;

            timeRewardCoins = timeRewardCoins + 120;
            PlayerPrefs.SetInt("time", timeRewardCoins);

            currentLvl.Add(level);
        }
        if ((numberLevel == 5) && (levelAct == false))
        {
            levelAct = true;

            GameObject level = Instantiate(allLevel[4], positionLvl3.transform.position, Quaternion.identity);
            infiniteTIme = 180;

            timeRewardCoins = timeRewardCoins + 120;
            PlayerPrefs.SetInt("time", timeRewardCoins);

            currentLvl.Add(level);
        }
        if ((numberLevel == 7) && (levelAct == false))
        {
            levelAct = true;
            infiniteTIme = 30;

            timeRewardCoins = timeRewardCoins + 120;
            PlayerPrefs.SetInt("time", timeRewardCoins);
            GameObject level = Instantiate(allLevel[5], positionLvl1.transform.position, Quaternion.identity);
            currentLvl.Add(level);
        }
    }

    /// <summary>
    /// Steps numberLevel back and respawns that earlier level, but level 7 respawns itself. No
    /// reward playtime is added. repeatLevel is cleared on the first match, so at most one branch
    /// runs.
    /// </summary>
    public void RepeatLvl()
    {
        // Set on every entry, so a false left by a previous call never blocks this one.
        repeatLevel = true;
        if ((numberLevel == 2) && (repeatLevel == true))
        {
            numberLevel = 1;
            repeatLevel = false;
            // If a level is still live, numberLevel is still lowered but nothing spawns and the
            // timer is not reset.
            if (levelAct == false)
            {
                levelAct = true;
                GameObject level = Instantiate(allLevel[0], positionLvl1.transform.position, Quaternion.identity);
                infiniteTIme = 120;
                currentLvl.Add(level);
            }
        }
        if ((numberLevel == 3) && (repeatLevel == true))
        {
            numberLevel = 2;
            repeatLevel = false;
            if (levelAct == false)
            {
                levelAct = true;
                GameObject level = Instantiate(allLevel[1], positionLvl2.transform.position, Quaternion.identity);
                infiniteTIme = 120;
                currentLvl.Add(level);
            }
        }
        if ((numberLevel == 4) && (repeatLevel == true))
        {
            numberLevel = 3;
            repeatLevel = false;
            if (levelAct == false)
            {
                levelAct = true;
                GameObject level = Instantiate(allLevel[2], positionLvl3.transform.position, Quaternion.identity);
                infiniteTIme = 120;
                currentLvl.Add(level);
            }
        }
        if ((numberLevel == 5) && (repeatLevel == true))
        {
            numberLevel = 4;
            repeatLevel = false;
            if (levelAct == false)
            {
                levelAct = true;
                GameObject level = Instantiate(allLevel[3], positionLvl3.transform.position, Quaternion.identity);
                infiniteTIme = 120;
                currentLvl.Add(level);
            }
        }
        // numberLevel 6 is handled only here; it respawns level 5's prefab with its 180-second
        // timer.
        if ((numberLevel == 6) && (repeatLevel == true))
        {
            numberLevel = 5;
            repeatLevel = false;
            if (levelAct == false)
            {
                levelAct = true;
                infiniteTIme = 180;
                GameObject level = Instantiate(allLevel[4], positionLvl3.transform.position, Quaternion.identity);
                currentLvl.Add(level);
            }
        }
        if ((numberLevel == 7) && (repeatLevel == true))
        {
            numberLevel = 7;
            repeatLevel = false;
            if (levelAct == false)
            {
                levelAct = true;
                infiniteTIme = 30;
                GameObject level = Instantiate(allLevel[5], positionLvl1.transform.position, Quaternion.identity);
                currentLvl.Add(level);
            }
        }
    }

    /// <summary>
    /// Enters the comic state: it shows fumetti and the anime canvas, and hides all seven tutorial
    /// panels so none left open by MenùStart shows over the comic.
    /// </summary>
    public void Anime()
    {
        ChangeGameState(GameState.anime);

        fumetti.SetActive(true);
        //At the start of the level there are the vignette
        tutorialCanvas.enabled = false;
        panelTutorial1.SetActive(false);

        panelTutorial2.SetActive(false);

        panelTutorial3.SetActive(false);

        panelTutorial4.SetActive(false);

        panelTutorial5.SetActive(false);

        panelTutorial6.SetActive(false);

        panelTutorial7.SetActive(false);
    }
    /// <summary>
    /// Advances the tutorial panels one tap at a time. From 0, the first call swaps panel 1 for
    /// panel 2 and the second hides both and returns to 0. From the 2 set by MenùStart, one call
    /// reaches 3, hides panels 3 to 7 and returns to 0. At any other value only the counter
    /// changes.
    /// </summary>
    public void SkipTutorial()
    {
        panelTutorialExecute++;
        if (panelTutorialExecute == 1)
        {
            panelTutorial1.SetActive(false);

            panelTutorial2.SetActive(true);
        }
        else if (panelTutorialExecute == 2)
        {
            panelTutorial1.SetActive(false);

            panelTutorial2.SetActive(false);
            panelTutorialExecute = 0;
        }
        else if (panelTutorialExecute == 3)
        {

            panelTutorial3.SetActive(false);

            panelTutorial4.SetActive(false);
            panelTutorial5.SetActive(false);
            panelTutorial6.SetActive(false);
            panelTutorial7.SetActive(false);
            panelTutorialExecute = 0;
        }
    }
    /// <summary>
    /// Clears levelAct so the next ChangeLevel or RepeatLvl can spawn, then removes and destroys
    /// the first entry of currentLvl; with an empty list the [0] index throws, so this must only
    /// follow a spawn.
    /// </summary>
    public void DestroyLvl()
    {
        levelAct = false;

        GameObject levelDestroyRemove = currentLvl[0];
        currentLvl.Remove(levelDestroyRemove);
        Destroy(levelDestroyRemove.gameObject);
    }

    //code robust, change the state o menu only if the value 
    //mach -  match = avoid bug
    private void ChangeGameState(GameState newGameState)
    {
        // Each state sets its own group of canvases. pauseGame and winLevel leave win, lose and
        // fuochi unchanged, and gameOver leaves win and lose unchanged, which lets GameOver and
        // WinLevel enable their own effects afterwards.
        if (newGameState == GameState.menù)
        {
            menù.enabled = true;
            screenGame.enabled = false;
            finishLevel.enabled = false;
            gameOver.enabled = false;
            menùAnime.enabled = false;
            win.enabled = false;
            lose.enabled = false;
            fuochi.SetActive(false);
        }
        else if (newGameState == GameState.inTheGame)
        {//disabilito i canvas non necessari
            menù.enabled = false;
            screenGame.enabled = true;
            finishLevel.enabled = false;
            gameOver.enabled = false;
            menùAnime.enabled = false;
            win.enabled = false;
            lose.enabled = false;
            fuochi.SetActive(false);

        }
        else if (newGameState == GameState.pauseGame)
        {
            menù.enabled = false;
            screenGame.enabled = false;
            finishLevel.enabled = false;
            gameOver.enabled = false;
            menùAnime.enabled = false;
        }
        else if (newGameState == GameState.gameOver)
        {
            menù.enabled = false;
            screenGame.enabled = false;
            finishLevel.enabled = false;
            gameOver.enabled = true;
            menùAnime.enabled = false;
            fuochi.SetActive(false);
        }
        else if (newGameState == GameState.winLevel)
        {
            menù.enabled = false;
            screenGame.enabled = false;
            finishLevel.enabled = true;
            gameOver.enabled = false;
            menùAnime.enabled = false;
        }
        else if (newGameState == GameState.anime)
        {
            menù.enabled = false;
            screenGame.enabled = false;
            finishLevel.enabled = false;
            gameOver.enabled = false;
            menùAnime.enabled = true;
            win.enabled = false;
            lose.enabled = false;
            fuochi.SetActive(false);
        }
        // Stored for every value, including ones no branch matches, in which case the canvases
        // stay as they were.
        currentGameState = newGameState;
    }
}
