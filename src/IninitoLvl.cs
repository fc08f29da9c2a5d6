/*
 * Enables ManageGame's timeLvl on start. After lifeExplosion seconds it spawns smokeSvanish with
 * one of four storm objects chosen at random, disables timeLvl, sets infiniteTIme to 32 and
 * destroys itself. It is also destroyed if the game reaches gameOver first.
 */
using UnityEngine;

public class IninitoLvl : MonoBehaviour {

    public float timeBornExplosio;
    public float lifeExplosion = .5f;
    public GameObject smokeSvanish;
    public GameObject storm2;
    public GameObject storm3;
    public GameObject storm4;
    public GameObject storm5;

    // Use this for initialization
    void Start () {

        ManageGame.manager.timeLvl.enabled = true;
        

    }

    // Update is called once per frame
    void Update ()
    {
        // Runs before the game-over check, so a frame that both reaches the lifetime and sees
        // gameOver still spawns a storm.
        LifeExplosion();

        if(ManageGame.manager.currentGameState == GameState.gameOver)
        {
            Destroy(gameObject);
        }
        

    }

    private void LifeExplosion()
    {
        // With the default 0.5 s at 60 frames per second, the spawn happens after about 30 frames.
        timeBornExplosio += Time.deltaTime;

        if (timeBornExplosio >= lifeExplosion)
        {

            // The int overload excludes the upper bound, so storm is 0 to 3 and exactly one branch
            // runs.
            int storm = UnityEngine.Random.Range(0, 4);
            if (storm == 0)
            {

                Instantiate(smokeSvanish);
                Instantiate(storm2);
            }
            else if (storm == 1)
            {
                Instantiate(smokeSvanish);
                Instantiate(storm3);

            }
            else if (storm == 2)
            {
                Instantiate(smokeSvanish);
                Instantiate(storm4);

            }
            else if (storm == 3)
            {
                Instantiate(smokeSvanish);
                Instantiate(storm5);

            }

            ManageGame.manager.timeLvl.enabled = false;
            ManageGame.manager.infiniteTIme = 32f;
            Destroy(gameObject);

        }
    }
}
