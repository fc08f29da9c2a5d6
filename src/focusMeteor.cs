/*
 * Chooses which meteor focus the BossAlienFocus instance holds in slot 0 of currentActFocusMeteor.
 * Start puts the first entry of allfocusMeteor there. When the player enters this trigger while
 * AlienSpawner2's currentsAlien list is empty, the per-object value a selects the entry through
 * AtcLocalFocus.
 */
using UnityEngine;

public class focusMeteor : MonoBehaviour
{
    public static focusMeteor sharedInstance;
    public int focusActive;

    public int a;

    void Awake()
    {
        sharedInstance = this;
    }


    void Start()
    {
        BossAlienFocus.sharedInstance.currentActFocusMeteor[0] = BossAlienFocus.sharedInstance.allfocusMeteor[0];

    }
    public void AtcLocalFocus()
    {
        // 1 to 4 select allfocusMeteor indices 0 to 3; other values, including the 0 stored after
        // each trigger, change nothing.
        if (focusActive == 1)
        {
            BossAlienFocus.sharedInstance.currentActFocusMeteor[0] = BossAlienFocus.sharedInstance.allfocusMeteor[0];
            Debug.Log("focus1 attivo!");
        }
        else if (focusActive == 2)
        {
            BossAlienFocus.sharedInstance.currentActFocusMeteor[0] = BossAlienFocus.sharedInstance.allfocusMeteor[1];
            Debug.Log("focus2 attivo!");
        }
        else if (focusActive == 3)
        {
            BossAlienFocus.sharedInstance.currentActFocusMeteor[0] = BossAlienFocus.sharedInstance.allfocusMeteor[2];
            Debug.Log("focus3 attivo!");
        }
        else if (focusActive == 4)
        {
            BossAlienFocus.sharedInstance.currentActFocusMeteor[0] = BossAlienFocus.sharedInstance.allfocusMeteor[3];
            Debug.Log("focus4 attivo!");
        }
    }

    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "Player")
        {
            // Passes only when no aliens are listed, so the focus cannot be switched while aliens
            // remain.
            if (AlienSpawner2.sharedInstance.currentsAlien.Count == 0 || AlienSpawner2.sharedInstance.currentsAlien.Count < 1)
            {
                focusActive = a;
                AtcLocalFocus();
                focusActive = 0;
            }
        }
    }
}
