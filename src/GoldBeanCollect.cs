/*
 * A collectible that, on contact with the Player tag, hides its sprite and collider, spawns the
 * sound object at its position and calls ManageGame's AddGoldBean. It destroys itself whenever the
 * game state is anything but inTheGame.
 */
using UnityEngine;

public class GoldBeanCollect : MonoBehaviour {

    public bool isCollect;
    public GameObject sound;

    void Update()
    {

        if (ManageGame.manager.currentGameState != GameState.inTheGame)
        {
            Destroy(gameObject);
        }

    }


    private void ShowCoin()
    {
        // It reverses HideCoin and clears isCollect.
        GetComponent<SpriteRenderer>().enabled = true;
        GetComponent<Collider2D>().enabled = true;
        isCollect = false;
    }

    private void HideCoin()
    {
        GetComponent<SpriteRenderer>().enabled = false;
        GetComponent<Collider2D>().enabled = false;
    }

    private void CollectCoin()
    {
        isCollect = true;
        // Disabling the collider stops further trigger events, so one pickup counts once.
        HideCoin();
        Instantiate(sound, transform.position, transform.rotation);
        ManageGame.manager.AddGoldBean();
    }

    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "Player")
        {
            CollectCoin();

        }
    }
}
