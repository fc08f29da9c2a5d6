/*
 * When the player enters this trigger, the jump arrow, jump panel and jump platform are shown and
 * the left and other panels hidden. AddEnemies is called on the platform's AlienLightSpawner1,
 * then the trigger deactivates itself so this runs once.
 */
using UnityEngine;

public class ColliderSkip2 : MonoBehaviour
{
    public GameObject frecciaJumpTrue;
    public GameObject panelJumpTrue;
    public GameObject SXFalse;
    public GameObject piattaformaSaltoTrue;
    public GameObject otherPanelFasle;

    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "Player")
        {
            frecciaJumpTrue.SetActive(true);
            SXFalse.SetActive(false);
            panelJumpTrue.SetActive(true);
            piattaformaSaltoTrue.SetActive(true);
            otherPanelFasle.SetActive(false);
            piattaformaSaltoTrue.GetComponent<AlienLightSpawner1>().AddEnemies();
            gameObject.SetActive(false);
        }
    }
}
