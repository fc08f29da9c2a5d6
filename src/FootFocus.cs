/*
 * Chooses which foot focus the BossAlienFocus instance holds in slot 0 of currentActFocusFoot.
 * Start puts the first entry of allfocusFoot there. When the player enters this trigger while
 * BIgFootBehaviour's currentMeteor list is empty, the per-object value a picks a different entry
 * through AtcLocalFocus.
 */
using UnityEngine;

public class FootFocus : MonoBehaviour
{
    public static FootFocus sharedInstance;
    public int focusActive;

    public int a;

    void Awake()
    {
        sharedInstance = this;
    }


    void Start()
    {
        BossAlienFocus.sharedInstance.currentActFocusFoot[0] = BossAlienFocus.sharedInstance.allfocusFoot[0];

    }
    public void AtcLocalFocus()
    {
        // Maps 1 to 4 onto allfocusFoot indices 0 to 3; any other value leaves the slot unchanged
        // and logs nothing.
        if (focusActive == 1)
        {
            BossAlienFocus.sharedInstance.currentActFocusFoot[0] = BossAlienFocus.sharedInstance.allfocusFoot[0];
            Debug.Log("focus1 attivo!");
        }
        else if (focusActive == 2)
        {
            BossAlienFocus.sharedInstance.currentActFocusFoot[0] = BossAlienFocus.sharedInstance.allfocusFoot[1];
            Debug.Log("focus2 attivo!");
        }
        else if (focusActive == 3)
        {
            BossAlienFocus.sharedInstance.currentActFocusFoot[0] = BossAlienFocus.sharedInstance.allfocusFoot[2];
            Debug.Log("focus3 attivo!");
        }
        else if (focusActive == 4)
        {
            BossAlienFocus.sharedInstance.currentActFocusFoot[0] = BossAlienFocus.sharedInstance.allfocusFoot[3];
            Debug.Log("focus4 attivo!");
        }
    }

    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "Player" && BIgFootBehaviour.sharedInstance.currentMeteor.Count<1)
        {
            focusActive = a;
            AtcLocalFocus();
            // Reset to 0 so focusActive does not keep a's value between triggers.
            focusActive = 0;

        }
    }
}
