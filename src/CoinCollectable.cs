/*
 * A coin pickup that is destroyed after ten seconds, or as soon as the game leaves the inTheGame
 * state. A Player-tagged collider hides its sprite and collider, adds a coin through
 * ManageGame.manager and spawns the sound object. The coin object itself is removed only by the
 * timer or the state check.
 */
using UnityEngine;

public class CoinCollectable : MonoBehaviour
{
    public bool isCollect;
    private float timePassedSinceLast;
    public GameObject sound;
    private float delayItems = 10;

    private void Update()
    {
        timePassedSinceLast += Time.deltaTime;

        if (timePassedSinceLast >= delayItems)
        {
            Destroy(gameObject);
        }

        if (ManageGame.manager.currentGameState != GameState.inTheGame)
        {
            Destroy(gameObject);
        }
    }

    void ShowCoin()
    {
        GetComponent<SpriteRenderer>().enabled = true;
        GetComponent<Collider2D>().enabled = true;
        isCollect = false;
    }



    void HideCoin()
    {
        GetComponent<SpriteRenderer>().enabled = false;
        GetComponent<Collider2D>().enabled = false;


    }
    void CollectCoin()
    {
        isCollect = true;
        HideCoin();
        ManageGame.manager.AddCoin();
        Instantiate(sound, transform.position, transform.rotation);
    }
    void OnTriggerEnter2D(Collider2D otherCollider)
    {

        if (otherCollider.tag == "Player")
        {
            CollectCoin();
        }

    }
}
