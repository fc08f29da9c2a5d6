/*
 * When the player enters this trigger, the left arrow and left panel are shown and the right and
 * other panels hidden, then the trigger deactivates itself so this happens once.
 */
using UnityEngine;

public class ColliderSkip : MonoBehaviour
{
    public GameObject frecciaSXTrue;
    public GameObject DXFalse;
    public GameObject SXTrue;
    public GameObject othePanelFalse;

    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "Player")
        {
            Debug.Log("vai con il tutorial 2");
            frecciaSXTrue.SetActive(true);
            DXFalse.SetActive(false);
            SXTrue.SetActive(true);
            othePanelFalse.SetActive(false);
           gameObject.SetActive(false);
        }
    }
}
