/*
 * On player contact, triggers the UFO's purple light and deactivates itself so it fires only once.
 */
using UnityEngine;

public class ActArrowFLvl : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "Player")
        {
            ufoBehaviour.sharedInstance.ActLightPurple();
            gameObject.SetActive(false);
        }
    }
}
