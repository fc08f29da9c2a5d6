/*
 * A parachute drop that is destroyed after twenty seconds, or once the game leaves inTheGame. A
 * ground-tagged collider removes the parachute child and stops its animator. A Player-tagged
 * collider calls AddBullets on PlayerControll.sharedinstance and destroys the drop.
 */
using UnityEngine;

public class KitBombBehaviour : MonoBehaviour
{
    public GameObject paracadute;
    public Animator animationParacadute;
    private float timePassedSinceLast;
    private float delayItems = 20f;

    // Update is called once per frame
    void Update()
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
    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "ground")
        {
            Destroy(paracadute);
            animationParacadute.enabled = false;
        }
        if (otherCollider.tag == "Player")
        {
            PlayerControll.sharedinstance.AddBullets();
            Destroy(gameObject);
        }
    }
}
