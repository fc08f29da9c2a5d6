/*
 * A parachute health kit that is destroyed after twenty seconds, or once the game leaves
 * inTheGame. When it lands on ground or a moving platform, it destroys the parachute child and
 * stops the parachute animator. When the player touches it, it raises the player's life through
 * PlayerControll.sharedinstance.IncreaseLife and removes itself.
 */
using UnityEngine;

public class KitBehaviour : MonoBehaviour
{
    public GameObject paracadute;
    public Animator animationParacadute;
    private float timePassedSinceLast;
    private float delayItems = 20f;

    // Update is called once per frame
    void Update()
    {
        timePassedSinceLast += Time.deltaTime;

        if(timePassedSinceLast >= delayItems)
        {
            Destroy(gameObject);
        }

        if (ManageGame.manager.currentGameState != GameState.inTheGame)
        {
            Destroy(gameObject);
        }
    }
    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "ground" || otherCollider.tag == "movePlattform")
        {
            Destroy(paracadute);
            animationParacadute.enabled = false;
        }
        if (otherCollider.tag == "Player")
        {
            PlayerControll.sharedinstance.IncreaseLife();
            Destroy(gameObject);
        }
    }
}
