/*
 * After bornLvl seconds it spawns Livello once at its own position and moves the tagged Player
 * onto the object tagged tag1. After lifeExplosion seconds it deactivates and resets, so
 * reactivation replays the sequence, and it destroys itself on game over.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewLvl : MonoBehaviour
{
    public float lifeExplosion = 3f;
    public float bornLvl = 2f;
    public float timeBornExplosio;
    public int i;
    public GameObject Livello;
    public GameObject positionBean;
    private GameObject   player;

    private void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        positionBean =GameObject.FindGameObjectWithTag("tag1");
    }
    // Update is called once per frame
    void Update()
    {
        LifeExplosion();
        if (ManageGame.manager.currentGameState == GameState.gameOver)
        {
            Destroy(this.gameObject);
        }
    }

    void LifeExplosion()
    {
        timeBornExplosio += Time.deltaTime;

        // i keeps the spawn to a single frame; with the defaults the spawn comes at 2 s and the
        // deactivation at 3 s.
        if (timeBornExplosio >= bornLvl && i <= 0)
        {
            i += 1;
       Instantiate(Livello, transform.position, transform.rotation);
            player.transform.position = positionBean.transform.position;
        }
        if (timeBornExplosio >= lifeExplosion)
        {
            gameObject.SetActive(false);
            timeBornExplosio = 0;
            i = 0;
        }
    }
}
