/*
 * Launches levels. Each launch method turns on the game manager and canvas, sets
 * ManageGame.manager.numberLevel, starts the level through ManageGame and then deactivates
 * thisManager. A private counter shared by all launch methods calls showInterstitialAd on
 * adManager's AdmobScript every third launch. ExitMenuLvl returns to the main menu and marks level
 * selection active again.
 */
using UnityEngine;

public class ManagerSelectLevel : MonoBehaviour
{
    public static ManagerSelectLevel sharedInstance;
    public GameObject managarGame;
    public GameObject thisManager;
    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    public GameObject levelBattle;
    public GameObject levelInt;
    public GameObject allCanvas;
    public GameObject adManager;
    private int ad;
    public GameObject mainMenu;
    private void Awake()
    {
        sharedInstance = this;

    }
    // Update is called once per frame
    void Update()
    {
        // This hides allCanvas every frame while this component updates, so the activation done by
        // the launch methods lasts only once it stops updating.
        allCanvas.SetActive(false);
    }

    public void Level1()
    {
        managarGame.SetActive(true);
        // ad counts launches across all these methods and is kept only in this component. Example:
        // the first two launches leave it at 1 and 2; the third reaches 3, resets it to 0 and
        // shows the interstitial.
        ad += 1;
        allCanvas.SetActive(true);
        ManageGame.manager.numberLevel = 1;
        ManageGame.manager.menuLvl = false;
        // Only Level1 clears menuLvl and starts with FirstStartGame; levels 2 to 5 go through
        // Anime instead.
        ManageGame.manager.FirstStartGame();
        if (ad == 3)
        {
            ad = 0;
            adManager.GetComponent<AdmobScript>().showInterstitialAd();
        }
        thisManager.SetActive(false);
    }

    public   void Level2()
    {
        managarGame.SetActive(true);
        ad += 1;
        allCanvas.SetActive(true);
        ManageGame.manager.numberLevel = 2;
        ManageGame.manager.Anime();

        if (ad == 3)
        {
            ad = 0;
            adManager.GetComponent<AdmobScript>().showInterstitialAd();
        }
        thisManager.SetActive(false);
    }
    public void Level3()
    {
        managarGame.SetActive(true);
        allCanvas.SetActive(true);
        ad += 1;
        ManageGame.manager.numberLevel = 3; 
        ManageGame.manager.Anime();
        if (ad == 3)
        {
            ad = 0;
            adManager.GetComponent<AdmobScript>().showInterstitialAd();
        }
        thisManager.SetActive(false);
    }

    public void Level4()
    {
        managarGame.SetActive(true);
        ad += 1;
        allCanvas.SetActive(true);
        ManageGame.manager.numberLevel = 4;
        ManageGame.manager.Anime();
        if (ad == 3)
        {
            ad = 0;
            adManager.GetComponent<AdmobScript>().showInterstitialAd();
        }
        thisManager.SetActive(false);
    }

    public void Level5()
    {
        managarGame.SetActive(true);
        ad += 1;
        allCanvas.SetActive(true);
        ManageGame.manager.numberLevel = 5;
        ManageGame.manager.Anime();
        if (ad == 3)
        {
            ad = 0;
            adManager.GetComponent<AdmobScript>().showInterstitialAd();
        }
        thisManager.SetActive(false);
    }

    public void LevelMultiplanet()
    {
        managarGame.SetActive(true);

        ad += 1;
        allCanvas.SetActive(true);
        // The multiplanet level uses numberLevel 7 and starts through MenùStart.
        ManageGame.manager.numberLevel = 7;
        ManageGame.manager.MenùStart();
        if (ad == 3)
        {
            ad = 0;
            adManager.GetComponent<AdmobScript>().showInterstitialAd();
        }

        thisManager.SetActive(false);
    }
    public void ExitMenuLvl()
    {
        mainMenu.SetActive(true);
        allCanvas.SetActive(false);
        thisManager.SetActive(false);
        ManageGame.manager.menuLvl = true;
    }
}
