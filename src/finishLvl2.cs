/*
 * When the player enters during level 2, sets ManageGame.manager.numberLevel to 3.
 */
using UnityEngine;

public class finishLvl2 : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag =="Player" && ManageGame.manager.numberLevel ==2)
        {
            ManageGame.manager.numberLevel = 3;
        }
    }
}
