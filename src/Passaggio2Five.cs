/*
 * When the player enters this trigger it activates spawner2, limite12 and bossFoot, restarts
 * InventarioManager's timer with i set to 1 and its camera movement on, then deactivates itself so
 * this runs once.
 */
using UnityEngine;

public class Passaggio2Five : MonoBehaviour
{
    public GameObject spawner2;
    public GameObject bossFoot;
    public GameObject limite12;

    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "Player")
        {
            spawner2.SetActive(true);
            limite12.SetActive(true);
            
            bossFoot.SetActive(true);
            InventarioManager.sharedInstance.timePassed = 0;
            InventarioManager.sharedInstance.movimentoCamera.enabled = true;
            InventarioManager.sharedInstance.i = 1;
            gameObject.SetActive(false);
        }
    }
}
