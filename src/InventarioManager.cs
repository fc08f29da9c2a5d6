/*
 * Drives a scene's level-select and pause-inventory screens. At Start it reads the saved
 * "UnlockedLevel" count from PlayerPrefs and shows one level object for each unlocked step. UI
 * callbacks then open or close the inventory canvas, pause or resume time, mute audio and wipe
 * saved progress. Each weapon callback switches exactly one entry of
 * PlayerControll.sharedinstance.allWeapons on, sets the weapon number and resumes play; each
 * costume callback switches one entry of allItems on together with the matching entry of flags.
 * Pausing goes through the global Time.timeScale, which also freezes the timePassed clock that
 * Update advances; that clock, with i, decides when Update turns off the camera Animator that
 * RestarCamera started.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The canvas, level objects, flags list, Animator and camera are all Inspector references. Every
/// method here uses them with no null checks, so a missing reference throws when the method that
/// needs it runs.
/// </summary>
public class InventarioManager : MonoBehaviour
{
    /// <summary>
    /// Awake stores this component here so it can be reached statically. If more than one instance
    /// exists, the last one to run Awake wins.
    /// </summary>
    public static InventarioManager sharedInstance;

    public GameObject armaAliena;
    public GameObject  puntoInt;
    public GameObject iceCannon, puntoIntIce;

    /// <summary>
    /// The Canvas component is toggled, not its GameObject, so the children and their scripts stay
    /// active while it is hidden. Awake starts it disabled.
    /// </summary>
    public Canvas inventario;
    /// <summary>
    /// Shop panel, shown and hidden as a whole GameObject by ActNegozioArmi and DisActNegozioArmi.
    /// </summary>
    public GameObject inventarioNegozio;
    /// <summary>
    /// Indicator object that SoundAct keeps visible exactly while soundON is true.
    /// </summary>
    public GameObject onSound;

    /// <summary>
    /// Seconds of scaled time since this component began updating. Update adds Time.deltaTime each
    /// frame, so it stands still while Time.timeScale is 0, and nothing in this class ever resets
    /// it.
    /// </summary>
    public float timePassed;
    /// <summary>
    /// Second condition in MovimentoCamera: the Animator is switched off only while this equals 1.
    /// Nothing in this class assigns it, so it keeps its Inspector value unless something else sets
    /// it.
    /// </summary>
    public int i;

    /// <summary>
    /// Camera Animator: RestarCamera enables it and plays the clip, and MovimentoCamera disables it
    /// again.
    /// </summary>
    public Animator movimentoCamera;
    /// <summary>
    /// Object whose Transform RestarCamera snaps to a fixed start position before the animation
    /// plays.
    /// </summary>
    public GameObject cam;
 

    /// <summary>
    /// In-memory copy of the saved "UnlockedLevel" value. It is read in Start only, to decide which
    /// level objects are visible.
    /// </summary>
    int unlockedLevel;
    /// <summary>
    /// One marker per costume, kept index-aligned with PlayerControll.sharedinstance.allItems: each
    /// Address method turns on the same index in both. The list needs at least 12 entries.
    /// </summary>
    public List<GameObject> flags = new List<GameObject>();

    /// <summary>
    /// Level entries shown or hidden in Start. levelInt is hidden once level6 becomes available.
    /// </summary>
    public GameObject  level2, level3, level4, level5, level6, levelInt;
    /// <summary>
    /// Threshold in seconds compared with timePassed. With 1.2, the Animator can be switched off
    /// from the first frame on which timePassed is at least 1.2.
    /// </summary>
    private float stopCamera = 1.2f; 
    /// <summary>
    /// Starts true to match the default AudioListener.volume of 1. The value is not saved, so every
    /// load starts with sound on.
    /// </summary>
    public bool soundON = true;

    /// <summary>
    /// Awake runs before any Start, so the inventory is already hidden and sharedInstance already
    /// set when other components' Start methods run.
    /// </summary>
    private void Awake()
    {

        inventario.enabled = false;
        sharedInstance = this;

        // The Animator is off from the first frame. Only RestarCamera and Passaggio2Five switch it
        // on.
        movimentoCamera.enabled = false;
    }

    /// <summary>
    /// Each check compares unlockedLevel with a rising threshold, so a saved value n shows level2
    /// through level n, capped at level6. Example: a saved 3 passes &gt;1 and &gt;2 but fails
    /// &gt;3, so level2 and level3 are active and level4, level5 and level6 are hidden.
    /// </summary>
    private void Start()
    {


        // PlayerPrefs.GetInt returns 0 for a key that was never written, so a fresh install hides
        // all five level objects.
        unlockedLevel = PlayerPrefs.GetInt("UnlockedLevel");

        if (unlockedLevel > 1)
        {
            level2.SetActive(true);
        }
        else level2.SetActive(false);

        //3
        if (unlockedLevel > 2)
        {
            level3.SetActive(true);
        }
        else
             level3.SetActive(false);

        //4
        if (unlockedLevel > 3)
        {
            level4.SetActive(true);
        }
        else
             level4.SetActive(false);

        //5
        if (unlockedLevel > 4)
        {
            level5.SetActive(true);
        }
        else level5.SetActive(false);

        //castello
        if (unlockedLevel > 5)
        {
            level6.SetActive(true);
            // levelInt is only ever turned off, and only once the sixth level is unlocked. For
            // lower values its scene state is left as it was.
            levelInt.SetActive(false);

        }
        else level6.SetActive(false);





    }



    /// <summary>
    /// Writes 0 to every level, weapon, costume, currency, record and time key listed here, so
    /// later GetInt calls read them as locked or empty. There is no PlayerPrefs.Save call, so the
    /// values reach disk whenever Unity next saves PlayerPrefs, for example on a normal quit.
    /// </summary>
    public void ZeroProgress()
    {


        PlayerPrefs.SetInt("UnlockedLevel", 0);


        //ARMI
        PlayerPrefs.SetInt("ThunderWeapon", 0);
        PlayerPrefs.SetInt("SwordWeapon", 0);
        PlayerPrefs.SetInt("WaterWeapon", 0);

        PlayerPrefs.SetInt("FireWeapon", 0);
        PlayerPrefs.SetInt("AirWeapon", 0);
        PlayerPrefs.SetInt("GatlingWeapon", 0);


        PlayerPrefs.SetInt("TeslaWeapon", 0);
        PlayerPrefs.SetInt("AxeWeapon", 0);
        PlayerPrefs.SetInt("HandWeapon", 0);

        PlayerPrefs.SetInt("Jeans", 0);
        PlayerPrefs.SetInt("Armor", 0);
        PlayerPrefs.SetInt("Military", 0);
        PlayerPrefs.SetInt("Police", 0);
        PlayerPrefs.SetInt("Demon", 0);
        PlayerPrefs.SetInt("BlackInBean", 0);
        PlayerPrefs.SetInt("Astronaut", 0);
        PlayerPrefs.SetInt("Dragon", 0);
        PlayerPrefs.SetInt("Hero", 0);
        PlayerPrefs.SetInt("Viking", 0);
        PlayerPrefs.SetInt("Woman", 0);

        PlayerPrefs.SetInt("Coins", 0);
        PlayerPrefs.SetInt("Gold", 0);
        
        PlayerPrefs.SetInt("Record", 0);




        //ARMAALIENA
        PlayerPrefs.SetInt("AlienWeapon", 0);


        PlayerPrefs.SetInt("IceWeapon", 0);


        PlayerPrefs.SetInt("time", 0);








        // Only the in-memory copy is cleared. Start does not run again, so level2 to level6 keep
        // their current visibility until the scene loads again.
        unlockedLevel = 0;


    }


  



    /// <summary>
    /// Toggles a global mute. AudioListener.volume is process-wide, so every AudioSource is
    /// silenced at 0 and restored at 1, whatever its own volume.
    /// </summary>
    public void SoundAct()
    {
       
        if (soundON)
        {

            soundON = false;
            Debug.Log("sound off");

            // Setting the volume to 0 mutes output without stopping any AudioSource, so playback
            // keeps advancing silently and resumes in place when unmuted.
            AudioListener.volume = 0;

            onSound.SetActive(false);

        }
        else if (!soundON)
        {
            soundON = true;
            AudioListener.volume = 1;
            Debug.Log("sound on");
            onSound.SetActive(true);          
        }
        
    }


    /// <summary>
    /// Opens the pause inventory. With timeScale at 0, physics, scaled deltaTime and timePassed
    /// stop, while Update still runs and UI button clicks still arrive, so the canvas stays usable.
    /// </summary>
    public void ActInventario()
    {
        inventario.enabled = true;
        Time.timeScale = 0.0f;
    }

    /// <summary>
    /// Shows the shop panel. Unlike ActInventario, it leaves Time.timeScale unchanged.
    /// </summary>
    public void ActNegozioArmi()
    {
        inventarioNegozio.SetActive(true);
    }

    public void DisActNegozioArmi()
    {
        inventarioNegozio.SetActive(false);
    }





    /// <summary>
    /// Leaves the level. timeScale goes back to 1 before the ManageGame calls because it is global,
    /// so a 0 left by ActInventario would keep the menu and later scenes frozen.
    /// </summary>
    public void ExitinTHeGame()
    {
        inventario.enabled = false;

        Time.timeScale = 1.0f;
        // MainMenù and DestroyLvl are called in this order on the ManageGame.manager instance.
        ManageGame.manager.MainMenù();
        ManageGame.manager.DestroyLvl();

        // The player object is deactivated last and stays inactive until something enables it
        // again.
        PlayerControll.sharedinstance.gameObject.SetActive(false);

    }

    /// <summary>
    /// Weapon pick for index 0. Every weapon method follows the same pattern: turn one of the
    /// twelve allWeapons entries on and the other eleven off, store weapon as that index plus one,
    /// resume time and hide the inventory. allWeapons needs at least 12 entries; otherwise the
    /// first out-of-range index throws and the game stays paused.
    /// </summary>
    public void ActBazooka()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(true);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(false);

        // Weapon numbers are 1-based: allWeapons[0] maps to weapon 1, and so on up to
        // allWeapons[11] as weapon 12.
        PlayerControll.sharedinstance.weapon = 1;
        // Resuming here means a weapon pick both closes the menu and unpauses, so no call to
        // ExitInventario is needed afterwards.
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }

    /// <summary>
    /// Same pattern with allWeapons[1] on and weapon set to 2.
    /// </summary>
    public void ActArmAlien()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(true);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(false);

        PlayerControll.sharedinstance.weapon = 2;
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }

    /// <summary>
    /// Same pattern with allWeapons[2] on and weapon set to 3.
    /// </summary>
    public void ActArmThunder()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(true);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(false);

        PlayerControll.sharedinstance.weapon = 3;
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }

    /// <summary>
    /// Same pattern with allWeapons[3] on and weapon set to 4. The iceCannon and puntoIntIce fields
    /// are not touched here.
    /// </summary>
    public void ActArmIce()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(true);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(false);

        

        PlayerControll.sharedinstance.weapon = 4;
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }

    /// <summary>
    /// Same pattern with allWeapons[4] on and weapon set to 5.
    /// </summary>
    public void Sword()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(true);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(false);

        PlayerControll.sharedinstance.weapon = 5;
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }

    /// <summary>
    /// Same pattern with allWeapons[5] on and weapon set to 6.
    /// </summary>
    public void WaterCannon()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(true);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(false);

        PlayerControll.sharedinstance.weapon = 6;
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }

    /// <summary>
    /// Same pattern with allWeapons[6] on and weapon set to 7.
    /// </summary>
    public void FireCannon()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(true);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(false);

        PlayerControll.sharedinstance.weapon = 7;
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }

    /// <summary>
    /// Same pattern with allWeapons[7] on and weapon set to 8.
    /// </summary>
    public void AirCannon()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(true);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(false);

        PlayerControll.sharedinstance.weapon = 8;
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }

    /// <summary>
    /// Same pattern with allWeapons[8] on and weapon set to 9.
    /// </summary>
    public void Gatling()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(true);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(false);

        PlayerControll.sharedinstance.weapon = 9;
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }

    /// <summary>
    /// Same pattern with allWeapons[9] on and weapon set to 10.
    /// </summary>
    public void Tesla()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(true);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(false);

        PlayerControll.sharedinstance.weapon = 10;
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }

    /// <summary>
    /// Same pattern with allWeapons[10] on and weapon set to 11.
    /// </summary>
    public void Axe()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(true);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(false);

        PlayerControll.sharedinstance.weapon = 11;
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }

    /// <summary>
    /// The last slot: allWeapons[11] on and weapon set to 12, the highest number any of these
    /// methods assigns.
    /// </summary>
    public void BlackHole()
    {
        PlayerControll.sharedinstance.allWeapons[0].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[1].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[2].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[3].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[4].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[5].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[6].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[7].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[8].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[9].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[10].SetActive(false);
        PlayerControll.sharedinstance.allWeapons[11].SetActive(true);

        PlayerControll.sharedinstance.weapon = 12;
        Time.timeScale = 1.0f;
        inventario.enabled = false;
    }





    /// <summary>
    /// Costume pick for index 0. It turns allItems[0] and flags[0] on and the other eleven entries
    /// of both lists off, so the visible costume and its marker always agree. No PlayerPrefs key is
    /// written, so the choice lasts only as long as these objects do.
    /// </summary>
    public void AddressClassic()
    {


        PlayerControll.sharedinstance.allItems[0].SetActive(true);
        PlayerControll.sharedinstance.allItems[1].SetActive(false);
        PlayerControll.sharedinstance.allItems[2].SetActive(false);
        PlayerControll.sharedinstance.allItems[3].SetActive(false);
        PlayerControll.sharedinstance.allItems[4].SetActive(false);
        PlayerControll.sharedinstance.allItems[5].SetActive(false);
        PlayerControll.sharedinstance.allItems[6].SetActive(false);
        PlayerControll.sharedinstance.allItems[7].SetActive(false);
        PlayerControll.sharedinstance.allItems[8].SetActive(false);
        PlayerControll.sharedinstance.allItems[9].SetActive(false);
        PlayerControll.sharedinstance.allItems[10].SetActive(false);
        PlayerControll.sharedinstance.allItems[11].SetActive(false);

        // flags mirrors allItems index for index. If flags holds fewer than 12 entries, this
        // throws after allItems has already switched, leaving the two lists out of step.
        flags[0].SetActive(true);
        flags[1].SetActive(false);
        flags[2].SetActive(false);
        flags[3].SetActive(false);
        flags[4].SetActive(false);
        flags[5].SetActive(false);
        flags[6].SetActive(false);
        flags[7].SetActive(false);
        flags[8].SetActive(false);
        flags[9].SetActive(false);
        flags[10].SetActive(false);
        flags[11].SetActive(false);


        
    }

    /// <summary>
    /// Same costume pattern with index 1 on in both allItems and flags.
    /// </summary>
    public void AddressJeans()
    {
        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(true);
        PlayerControll.sharedinstance.allItems[2].SetActive(false);
        PlayerControll.sharedinstance.allItems[3].SetActive(false);
        PlayerControll.sharedinstance.allItems[4].SetActive(false);
        PlayerControll.sharedinstance.allItems[5].SetActive(false);
        PlayerControll.sharedinstance.allItems[6].SetActive(false);
        PlayerControll.sharedinstance.allItems[7].SetActive(false);
        PlayerControll.sharedinstance.allItems[8].SetActive(false);
        PlayerControll.sharedinstance.allItems[9].SetActive(false);
        PlayerControll.sharedinstance.allItems[10].SetActive(false);
        PlayerControll.sharedinstance.allItems[11].SetActive(false);

        flags[0].SetActive(false);
        flags[1].SetActive(true);
        flags[2].SetActive(false);
        flags[3].SetActive(false);
        flags[4].SetActive(false);
        flags[5].SetActive(false);
        flags[6].SetActive(false);
        flags[7].SetActive(false);
        flags[8].SetActive(false);
        flags[9].SetActive(false);
        flags[10].SetActive(false);
        flags[11].SetActive(false);
    }

    /// <summary>
    /// Same costume pattern with index 2 on in both allItems and flags.
    /// </summary>
    public void AddressArmor()
    {
        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(false);
        PlayerControll.sharedinstance.allItems[2].SetActive(true);
        PlayerControll.sharedinstance.allItems[3].SetActive(false);
        PlayerControll.sharedinstance.allItems[4].SetActive(false);
        PlayerControll.sharedinstance.allItems[5].SetActive(false);
        PlayerControll.sharedinstance.allItems[6].SetActive(false);
        PlayerControll.sharedinstance.allItems[7].SetActive(false);
        PlayerControll.sharedinstance.allItems[8].SetActive(false);
        PlayerControll.sharedinstance.allItems[9].SetActive(false);
        PlayerControll.sharedinstance.allItems[10].SetActive(false);
        PlayerControll.sharedinstance.allItems[11].SetActive(false);

        flags[0].SetActive(false);
        flags[1].SetActive(false);
        flags[2].SetActive(true);
        flags[3].SetActive(false);
        flags[4].SetActive(false);
        flags[5].SetActive(false);
        flags[6].SetActive(false);
        flags[7].SetActive(false);
        flags[8].SetActive(false);
        flags[9].SetActive(false);
        flags[10].SetActive(false);
        flags[11].SetActive(false);
    }

    /// <summary>
    /// Same costume pattern with index 3 on in both allItems and flags.
    /// </summary>
    public void AddressMilitary()
    {
        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(false);
        PlayerControll.sharedinstance.allItems[2].SetActive(false);
        PlayerControll.sharedinstance.allItems[3].SetActive(true);
        PlayerControll.sharedinstance.allItems[4].SetActive(false);
        PlayerControll.sharedinstance.allItems[5].SetActive(false);
        PlayerControll.sharedinstance.allItems[6].SetActive(false);
        PlayerControll.sharedinstance.allItems[7].SetActive(false);
        PlayerControll.sharedinstance.allItems[8].SetActive(false);
        PlayerControll.sharedinstance.allItems[9].SetActive(false);
        PlayerControll.sharedinstance.allItems[10].SetActive(false);
        PlayerControll.sharedinstance.allItems[11].SetActive(false);

        flags[0].SetActive(false);
        flags[1].SetActive(false);
        flags[2].SetActive(false);
        flags[3].SetActive(true);
        flags[4].SetActive(false);
        flags[5].SetActive(false);
        flags[6].SetActive(false);
        flags[7].SetActive(false);
        flags[8].SetActive(false);
        flags[9].SetActive(false);
        flags[10].SetActive(false);
        flags[11].SetActive(false);
    }

    /// <summary>
    /// Same costume pattern with index 4 on in both allItems and flags.
    /// </summary>
    public void AddressPolice()
    {
        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(false);
        PlayerControll.sharedinstance.allItems[2].SetActive(false);
        PlayerControll.sharedinstance.allItems[3].SetActive(false);
        PlayerControll.sharedinstance.allItems[4].SetActive(true);
        PlayerControll.sharedinstance.allItems[5].SetActive(false);
        PlayerControll.sharedinstance.allItems[6].SetActive(false);
        PlayerControll.sharedinstance.allItems[7].SetActive(false);
        PlayerControll.sharedinstance.allItems[8].SetActive(false);
        PlayerControll.sharedinstance.allItems[9].SetActive(false);
        PlayerControll.sharedinstance.allItems[10].SetActive(false);
        PlayerControll.sharedinstance.allItems[11].SetActive(false);

        flags[0].SetActive(false);
        flags[1].SetActive(false);
        flags[2].SetActive(false);
        flags[3].SetActive(false);
        flags[4].SetActive(true);
        flags[5].SetActive(false);
        flags[6].SetActive(false);
        flags[7].SetActive(false);
        flags[8].SetActive(false);
        flags[9].SetActive(false);
        flags[10].SetActive(false);
        flags[11].SetActive(false);
    }

    /// <summary>
    /// Same costume pattern with index 5 on in both allItems and flags.
    /// </summary>
    public void AddressDemon()
    {
        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(false);
        PlayerControll.sharedinstance.allItems[2].SetActive(false);
        PlayerControll.sharedinstance.allItems[3].SetActive(false);
        PlayerControll.sharedinstance.allItems[4].SetActive(false);
        PlayerControll.sharedinstance.allItems[5].SetActive(true);
        PlayerControll.sharedinstance.allItems[6].SetActive(false);
        PlayerControll.sharedinstance.allItems[7].SetActive(false);
        PlayerControll.sharedinstance.allItems[8].SetActive(false);
        PlayerControll.sharedinstance.allItems[9].SetActive(false);
        PlayerControll.sharedinstance.allItems[10].SetActive(false);
        PlayerControll.sharedinstance.allItems[11].SetActive(false);

        flags[0].SetActive(false);
        flags[1].SetActive(false);
        flags[2].SetActive(false);
        flags[3].SetActive(false);
        flags[4].SetActive(false);
        flags[5].SetActive(true);
        flags[6].SetActive(false);
        flags[7].SetActive(false);
        flags[8].SetActive(false);
        flags[9].SetActive(false);
        flags[10].SetActive(false);
        flags[11].SetActive(false);
    }

    /// <summary>
    /// Same costume pattern with index 6 on in both allItems and flags.
    /// </summary>
    public void AddressBlackInBean()
    {
        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(false);
        PlayerControll.sharedinstance.allItems[2].SetActive(false);
        PlayerControll.sharedinstance.allItems[3].SetActive(false);
        PlayerControll.sharedinstance.allItems[4].SetActive(false);
        PlayerControll.sharedinstance.allItems[5].SetActive(false);
        PlayerControll.sharedinstance.allItems[6].SetActive(true);
        PlayerControll.sharedinstance.allItems[7].SetActive(false);
        PlayerControll.sharedinstance.allItems[8].SetActive(false);
        PlayerControll.sharedinstance.allItems[9].SetActive(false);
        PlayerControll.sharedinstance.allItems[10].SetActive(false);
        PlayerControll.sharedinstance.allItems[11].SetActive(false);

        flags[0].SetActive(false);
        flags[1].SetActive(false);
        flags[2].SetActive(false);
        flags[3].SetActive(false);
        flags[4].SetActive(false);
        flags[5].SetActive(false);
        flags[6].SetActive(true);
        flags[7].SetActive(false);
        flags[8].SetActive(false);
        flags[9].SetActive(false);
        flags[10].SetActive(false);
        flags[11].SetActive(false);
    }

    /// <summary>
    /// Same costume pattern with index 7 on in both allItems and flags.
    /// </summary>
    public void AddressHero()
    {
        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(false);
        PlayerControll.sharedinstance.allItems[2].SetActive(false);
        PlayerControll.sharedinstance.allItems[3].SetActive(false);
        PlayerControll.sharedinstance.allItems[4].SetActive(false);
        PlayerControll.sharedinstance.allItems[5].SetActive(false);
        PlayerControll.sharedinstance.allItems[6].SetActive(false);
        PlayerControll.sharedinstance.allItems[7].SetActive(true);
        PlayerControll.sharedinstance.allItems[8].SetActive(false);
        PlayerControll.sharedinstance.allItems[9].SetActive(false);
        PlayerControll.sharedinstance.allItems[10].SetActive(false);
        PlayerControll.sharedinstance.allItems[11].SetActive(false);

        flags[0].SetActive(false);
        flags[1].SetActive(false);
        flags[2].SetActive(false);
        flags[3].SetActive(false);
        flags[4].SetActive(false);
        flags[5].SetActive(false);
        flags[6].SetActive(false);
        flags[7].SetActive(true);
        flags[8].SetActive(false);
        flags[9].SetActive(false);
        flags[10].SetActive(false);
        flags[11].SetActive(false);
    }

    /// <summary>
    /// Same costume pattern with index 8 on in both allItems and flags.
    /// </summary>
    public void AddressAstronaut()
    {
        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(false);
        PlayerControll.sharedinstance.allItems[2].SetActive(false);
        PlayerControll.sharedinstance.allItems[3].SetActive(false);
        PlayerControll.sharedinstance.allItems[4].SetActive(false);
        PlayerControll.sharedinstance.allItems[5].SetActive(false);
        PlayerControll.sharedinstance.allItems[6].SetActive(false);
        PlayerControll.sharedinstance.allItems[7].SetActive(false);
        PlayerControll.sharedinstance.allItems[8].SetActive(true);
        PlayerControll.sharedinstance.allItems[9].SetActive(false);
        PlayerControll.sharedinstance.allItems[10].SetActive(false);
        PlayerControll.sharedinstance.allItems[11].SetActive(false);

        flags[0].SetActive(false);
        flags[1].SetActive(false);
        flags[2].SetActive(false);
        flags[3].SetActive(false);
        flags[4].SetActive(false);
        flags[5].SetActive(false);
        flags[6].SetActive(false);
        flags[7].SetActive(false);
        flags[8].SetActive(true);
        flags[9].SetActive(false);
        flags[10].SetActive(false);
        flags[11].SetActive(false);
    }

    /// <summary>
    /// Same costume pattern with index 9 on in both allItems and flags.
    /// </summary>
    public void AddressDragon()
    {
        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(false);
        PlayerControll.sharedinstance.allItems[2].SetActive(false);
        PlayerControll.sharedinstance.allItems[3].SetActive(false);
        PlayerControll.sharedinstance.allItems[4].SetActive(false);
        PlayerControll.sharedinstance.allItems[5].SetActive(false);
        PlayerControll.sharedinstance.allItems[6].SetActive(false);
        PlayerControll.sharedinstance.allItems[7].SetActive(false);
        PlayerControll.sharedinstance.allItems[8].SetActive(false);
        PlayerControll.sharedinstance.allItems[9].SetActive(true);
        PlayerControll.sharedinstance.allItems[10].SetActive(false);
        PlayerControll.sharedinstance.allItems[11].SetActive(false);

        flags[0].SetActive(false);
        flags[1].SetActive(false);
        flags[2].SetActive(false);
        flags[3].SetActive(false);
        flags[4].SetActive(false);
        flags[5].SetActive(false);
        flags[6].SetActive(false);
        flags[7].SetActive(false);
        flags[8].SetActive(false);
        flags[9].SetActive(true);
        flags[10].SetActive(false);
        flags[11].SetActive(false);

    }

    /// <summary>
    /// Same costume pattern with index 10 on in both allItems and flags.
    /// </summary>
    public void AddressViking()
    {
        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(false);
        PlayerControll.sharedinstance.allItems[2].SetActive(false);
        PlayerControll.sharedinstance.allItems[3].SetActive(false);
        PlayerControll.sharedinstance.allItems[4].SetActive(false);
        PlayerControll.sharedinstance.allItems[5].SetActive(false);
        PlayerControll.sharedinstance.allItems[6].SetActive(false);
        PlayerControll.sharedinstance.allItems[7].SetActive(false);
        PlayerControll.sharedinstance.allItems[8].SetActive(false);
        PlayerControll.sharedinstance.allItems[9].SetActive(false);
        PlayerControll.sharedinstance.allItems[10].SetActive(true);
        PlayerControll.sharedinstance.allItems[11].SetActive(false);

        flags[0].SetActive(false);
        flags[1].SetActive(false);
        flags[2].SetActive(false);
        flags[3].SetActive(false);
        flags[4].SetActive(false);
        flags[5].SetActive(false);
        flags[6].SetActive(false);
        flags[7].SetActive(false);
        flags[8].SetActive(false);
        flags[9].SetActive(false);
        flags[10].SetActive(true);
        flags[11].SetActive(false);
    }

    /// <summary>
    /// The last slot: index 11 on in both allItems and flags, so both lists need all twelve
    /// entries.
    /// </summary>
    public void AddressWoman()
    {
        PlayerControll.sharedinstance.allItems[0].SetActive(false);
        PlayerControll.sharedinstance.allItems[1].SetActive(false);
        PlayerControll.sharedinstance.allItems[2].SetActive(false);
        PlayerControll.sharedinstance.allItems[3].SetActive(false);
        PlayerControll.sharedinstance.allItems[4].SetActive(false);
        PlayerControll.sharedinstance.allItems[5].SetActive(false);
        PlayerControll.sharedinstance.allItems[6].SetActive(false);
        PlayerControll.sharedinstance.allItems[7].SetActive(false);
        PlayerControll.sharedinstance.allItems[8].SetActive(false);
        PlayerControll.sharedinstance.allItems[9].SetActive(false);
        PlayerControll.sharedinstance.allItems[10].SetActive(false);
        PlayerControll.sharedinstance.allItems[11].SetActive(true);

        flags[0].SetActive(false);
        flags[1].SetActive(false);
        flags[2].SetActive(false);
        flags[3].SetActive(false);
        flags[4].SetActive(false);
        flags[5].SetActive(false);
        flags[6].SetActive(false);
        flags[7].SetActive(false);
        flags[8].SetActive(false);
        flags[9].SetActive(false);
        flags[10].SetActive(false);
        flags[11].SetActive(true);
    }



    /// <summary>
    /// Closes the pause inventory without changing the weapon. It also resumes the game after a
    /// costume pick, which leaves it paused.
    /// </summary>
    public void ExitInventario()
    {
        inventario.enabled = false;
        // This sets timeScale to exactly 1 rather than to any earlier value, so a scale other than
        // 1 set before ActInventario is not brought back.
        Time.timeScale = 1.0f;

    }



   /// <summary>
   /// Called every frame from Update. Once timePassed reaches stopCamera while i is 1, it disables
   /// the Animator, and because timePassed only grows, the test stays true on every later frame.
   /// Example: at 60 fps timePassed reaches 1.2 after about 72 unpaused frames, and from then on
   /// each call turns the Animator off whenever i is 1.
   /// </summary>
   public void  MovimentoCamera()
 {

        if (timePassed >= stopCamera && i==1)
        {
            movimentoCamera.enabled = false;

        }
 }


    // Update is called once per frame
    void Update()
    {
        // Scaled deltaTime adds 0 while paused, so time spent in the inventory does not count
        // toward stopCamera.
        timePassed += Time.deltaTime;
        MovimentoCamera();
    }

    /// <summary>
    /// The position is written first so the clip starts from a known point. Play with layer -1 and
    /// normalized time 0 then restarts the "MovimentCameraFiveLvl" state from its beginning, even
    /// if it is already playing. timePassed is not reset here, so if it is already past stopCamera
    /// and i is 1, the next Update disables the Animator again.
    /// </summary>
    public void RestarCamera()
    {

        cam.transform.position= new Vector3(1.6f, 2.9f, -32.8f);
        // A disabled Animator plays nothing, and Awake leaves it disabled.
        movimentoCamera.enabled = true;
        movimentoCamera.Play("MovimentCameraFiveLvl", -1, 0f);

    }








    }
