/*
 * Ends the game two seconds after the player's explosion appears. It destroys itself, hides
 * gameOverAlienEscape, shows gameOverFinishLive and calls ManageGame.manager.GameOver.
 */
using UnityEngine;

public class PlayerExplosionBehaviour : MonoBehaviour
{
    private float timeBornExplosio;
    private float lifeExplosion = 2f;
    
    // Update is called once per frame
    void Update()
    {
        LifeExplosion();
    }
    void LifeExplosion()
    {
        timeBornExplosio += Time.deltaTime;
        if (timeBornExplosio >= lifeExplosion)
        {
            Destroy(gameObject);
            ManageGame.manager.gameOverAlienEscape.SetActive(false);
            ManageGame.manager.gameOverFinishLive.SetActive(true);
            ManageGame.manager.GameOver();
            timeBornExplosio = 0;
        }
    }
}
