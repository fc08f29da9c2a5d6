/*
 * Plays the comic pages shown before each level, with one GameObject per page in allPageAnime,
 * which needs at least 12 entries. Each frame Update runs the page methods for
 * ManageGame.manager.numberLevel. Each method hides other levels' pages, and the one whose page
 * matches adds Time.deltaTime to timePassedSinceLast and switches pages and the skip button at
 * fixed seconds. SkipPage advances page and zeroes the timer, and the last page of each sequence
 * calls ManageGame.manager.MenùStart, which sets page back to 1 and the timer to 0. Level 1 uses
 * indices 0 to 5, level 2 uses 6 and 7, level 3 uses 8 and 9, level 4 uses 10 and level 5 uses 11.
 */
using System.Collections.Generic;
using UnityEngine;

public class ManagerAnime : MonoBehaviour
{
    public static ManagerAnime sharedIstance;
    /// <summary>
    /// Seconds spent on the current page; only the method whose page matches adds to it, and
    /// SkipPage or MenùStart set it back to 0.
    /// </summary>
    public float timePassedSinceLast;
    public float addTimeToSiceLast;
    /// <summary>
    /// Follows numberLevel for levels 1 to 5; the only read is in FirtsLevelAnime, right after it
    /// is set to 1.
    /// </summary>
    public int levelNumber;
    /// <summary>
    /// 1-based page within the current level's sequence.
    /// </summary>
    public int page;

    public GameObject fumetti;
    public GameObject bottomSkip;
    public List<GameObject> allPageAnime = new List<GameObject>();
    private AudioSource[] audioVignette;


    /// <summary>
    /// Starts on page 1 with the skip button hidden and the comic's AudioSource off until level 1's
    /// second page turns it on.
    /// </summary>
    void Awake()
    {
        sharedIstance = this;
        bottomSkip.SetActive(false);
        fumetti.GetComponent<AudioSource>().enabled = false;

        levelNumber = 1;
        page = 1;
    }

    void Start()
    {

    }

    /// <summary>
    /// All page methods of the current level run every frame, and those whose page does not match
    /// still hide other levels' pages; numberLevel 6, 7 or any other value runs nothing here.
    /// </summary>
    void Update()
    {
        //check the level in the scene
        if (ManageGame.manager.numberLevel == 1)
        {

            FirtsLevelAnime();
            FirtsLevelAnimePag2();
            FirtsLevelPag3();
        }
        if (ManageGame.manager.numberLevel == 2)
        {
            levelNumber = 2;
            SecondLevelPag1();
            SecondLevelPag2();
        }
        if (ManageGame.manager.numberLevel == 3)
        {
            levelNumber = 3;
            TreeLevelPag1();
            TreeLevelPag2();
        }
        if (ManageGame.manager.numberLevel == 4)
        {
            levelNumber = 4;
            FourLevelPag1();
        }
        if (ManageGame.manager.numberLevel == 5)
        {
            levelNumber = 5;
            FiveLevelPag1();
        }
    }

    #region Anime

    /// <summary>
    /// Page 1 of level 1 shows index 0 for 6 s and then index 1. At 11 s, index 1's Animator is
    /// disabled, which stops it updating, and the skip button appears. The 11 s test is nested, so
    /// it is checked only once 6 s have passed.
    /// </summary>
    public void FirtsLevelAnime()
    {
        //sono nel livello 1
        levelNumber = 1;

        //la vignetta 7 8 9 10 11 stanno nel livello 2
        allPageAnime[6].SetActive(false);
        allPageAnime[7].SetActive(false);
        allPageAnime[8].SetActive(false);
        allPageAnime[9].SetActive(false);
        allPageAnime[10].SetActive(false);
        allPageAnime[11].SetActive(false);

        if (page == 1)
        {
            timePassedSinceLast += Time.deltaTime;
            if (levelNumber == 1)
            {
                allPageAnime[0].SetActive(true);
                //animation 6s
                if (timePassedSinceLast >= 6f)
                {
                    allPageAnime[0].SetActive(false);
                    allPageAnime[1].SetActive(true);
                    if (timePassedSinceLast >= 11f)
                    {//animation 5s

                        allPageAnime[1].GetComponent<Animator>().enabled = false;
                        //show bottom
                        bottomSkip.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Page 2 of level 1 shows index 2. From 6 s on, it enables the comic's AudioSource and the
    /// second AudioSource on index 2, which needs at least two, and repeats that lookup every
    /// frame. At 9.95 s it shows the skip button and stops index 2's Animator.
    /// </summary>
    public void FirtsLevelAnimePag2()
    {

        if (page == 2)
        {
            timePassedSinceLast += Time.deltaTime;
            //disable first page
            allPageAnime[0].SetActive(false);
            allPageAnime[1].SetActive(false);

            //enable second page
            allPageAnime[2].SetActive(true);
            if (timePassedSinceLast >= 6f)
            {
                audioVignette = allPageAnime[2].GetComponents<AudioSource>();

                fumetti.GetComponent<AudioSource>().enabled = true;
                audioVignette[1].enabled = true;
            }
            if (timePassedSinceLast >= 9.95f)
            {
                //show bottom

                bottomSkip.SetActive(true);
                allPageAnime[2].GetComponent<Animator>().enabled = false;

            }
        }
    }

    /// <summary>
    /// Page 3 of level 1 ends the sequence. Index 3 shows until 5.3 s, index 4 until 10 s, then
    /// index 5, whose Animator stops at 14.2 s before MenùStart runs at 15 s. Each frame index 3 is
    /// enabled first and later tests switch pages off in the same frame, so the last threshold
    /// passed decides what shows; at 7 s, index 3 is enabled, hidden again, and index 4 shows.
    /// </summary>
    public void FirtsLevelPag3()
    {

        if (page == 3)
        {
            timePassedSinceLast += Time.deltaTime;
            //disable first page
            allPageAnime[2].SetActive(false);

            //enable second page
            allPageAnime[3].SetActive(true);
            if (timePassedSinceLast >= 5.3f)
            {
                allPageAnime[3].SetActive(false);

                allPageAnime[4].SetActive(true);
            }
            if (timePassedSinceLast >= 10f)
            {
                allPageAnime[4].SetActive(false);
                allPageAnime[5].SetActive(true);

                //end
            }
            if (timePassedSinceLast >= 14.2)
            {

                allPageAnime[5].GetComponent<Animator>().enabled = false;
            }
            if (timePassedSinceLast >= 15f)
            {
                //enable the scene alien the room

                allPageAnime[5].SetActive(false);
                ManageGame.manager.MenùStart();
            }
        }
    }

    /// <summary>
    /// Level 2, page 1 shows index 6 until 9.51 s, then hides it and shows the skip button, leaving
    /// no page visible until SkipPage.
    /// </summary>
    public void SecondLevelPag1()
    {
        levelNumber = 2;

        //Scher1
        allPageAnime[0].SetActive(false);
        //Scher2
        allPageAnime[1].SetActive(false);
        //Scher3
        allPageAnime[2].SetActive(false);
        //Scher4
        allPageAnime[3].SetActive(false);
        //Scher5
        allPageAnime[4].SetActive(false);
        //Scher6
        allPageAnime[5].SetActive(false);


        //disabili scher9 per livello prima
        allPageAnime[10].SetActive(false);
        allPageAnime[11].SetActive(false);

        if (page == 1)
        {
            timePassedSinceLast += Time.deltaTime;

            //Scher7
            allPageAnime[6].SetActive(true);
            //Scher8
            allPageAnime[7].SetActive(false);

            if (timePassedSinceLast >= 9.51f)
            {
                allPageAnime[6].SetActive(false);

                //bottom
                bottomSkip.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Level 2, page 2 shows index 7 for 16.1 s and then hands control back to ManageGame through
    /// MenùStart.
    /// </summary>
    public void SecondLevelPag2()
    {
        if (page == 2)
        {
            timePassedSinceLast += Time.deltaTime;

            allPageAnime[6].SetActive(false);

            //Scher8
            allPageAnime[7].SetActive(true);

            if (timePassedSinceLast >= 16.1f)
            {
                allPageAnime[7].SetActive(false);
                ManageGame.manager.MenùStart();
            }
        }
    }

    /// <summary>
    /// Level 3, page 1 shows index 8 for 15.1 s, then hides it and shows the skip button.
    /// </summary>
    public void TreeLevelPag1()
    {
        levelNumber = 3;
        allPageAnime[0].SetActive(false);
        //Scher2
        allPageAnime[1].SetActive(false);
        //Scher3
        allPageAnime[2].SetActive(false);
        //Scher4
        allPageAnime[3].SetActive(false);
        //Scher5
        allPageAnime[4].SetActive(false);
        //Scher6
        allPageAnime[5].SetActive(false);

        //Scher10
        allPageAnime[11].SetActive(false);
        if (page == 1)
        {
            timePassedSinceLast += Time.deltaTime;

            //enable
            //Scher9
            allPageAnime[8].SetActive(true);

            //Scher7
            allPageAnime[6].SetActive(false);

            //Scher8
            allPageAnime[7].SetActive(false);

            //Scher10
            allPageAnime[9].SetActive(false);
            //disable scher8,9
            allPageAnime[10].SetActive(false);

            if (timePassedSinceLast >= 15.1f)
            {

                allPageAnime[8].SetActive(false);
                bottomSkip.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Level 3, page 2 shows index 9 for 4 s and then calls MenùStart.
    /// </summary>
    public void TreeLevelPag2()
    {
        levelNumber = 3;
        if (page == 2)
        {
            timePassedSinceLast += Time.deltaTime;

            //Scher10
            allPageAnime[9].SetActive(true);

            allPageAnime[8].SetActive(false);

            if (timePassedSinceLast >= 4f)
            {

                //disable scher10
                allPageAnime[9].SetActive(false);
                //load alien level

                ManageGame.manager.MenùStart();
            }
        }
    }
    /// <summary>
    /// Level 4 has one page: index 10 shows for 9.1 s, then MenùStart runs directly, without the
    /// skip button.
    /// </summary>
    public void FourLevelPag1()
    {
        levelNumber = 4;
        //Scher1
        allPageAnime[0].SetActive(false);
        //Scher2
        allPageAnime[1].SetActive(false);
        //Scher3
        allPageAnime[2].SetActive(false);
        //Scher4
        allPageAnime[3].SetActive(false);
        //Scher5
        allPageAnime[4].SetActive(false);
        //Scher6
        allPageAnime[5].SetActive(false);

        //Scher9
        allPageAnime[8].SetActive(false);
        allPageAnime[6].SetActive(false);
        allPageAnime[7].SetActive(false);
        allPageAnime[9].SetActive(false);

        //Scher10
        allPageAnime[11].SetActive(false);

        if (page == 1)
        {
            timePassedSinceLast += Time.deltaTime;

            //Scher9
            allPageAnime[10].SetActive(true);

            if (timePassedSinceLast >= 9.1f)
            {
                allPageAnime[10].SetActive(false);


                ManageGame.manager.MenùStart();
            }
        }
    }
    /// <summary>
    /// Level 5 has one page: index 11 shows for 18.1 s, then MenùStart runs, also without the skip
    /// button.
    /// </summary>
    public void FiveLevelPag1()
    {
        levelNumber = 5;
        //Scher1
        allPageAnime[0].SetActive(false);
        //Scher2
        allPageAnime[1].SetActive(false);
        //Scher3
        allPageAnime[2].SetActive(false);
        //Scher4
        allPageAnime[3].SetActive(false);
        //Scher5
        allPageAnime[4].SetActive(false);
        //Scher6
        allPageAnime[5].SetActive(false);

        //Scher9
        allPageAnime[8].SetActive(false);
        allPageAnime[6].SetActive(false);
        allPageAnime[7].SetActive(false);
        allPageAnime[9].SetActive(false);
        allPageAnime[10].SetActive(false);

        if (page == 1)
        {
            timePassedSinceLast += Time.deltaTime;

            allPageAnime[11].SetActive(true);


            if (timePassedSinceLast >= 18.1f)
            {
                allPageAnime[11].SetActive(false);


                ManageGame.manager.MenùStart();
            }
        }
    }

    /// <summary>
    /// Moves to the next page of the current level, hides the button and zeroes the timer so the
    /// next page's thresholds count from 0; levels 4 and 5 have no page 2, so calling this there
    /// leaves no page playing.
    /// </summary>
    public void SkipPage()
    {
        page++;
        bottomSkip.SetActive(false);
        timePassedSinceLast = 0;
    }
    #endregion
}
