/*
 * Advances the player to the next level when an object tagged Player enters this trigger. It
 * raises ManageGame.manager.numberLevel by one, activates that level's entry in
 * ManagerSelectLevel, raises the stored UnlockedLevel if it is lower, and calls WinLevel.
 */
using UnityEngine;

public class FinishLevel : MonoBehaviour {
    public static FinishLevel sharedInstance;
    /// <summary>
    /// Set by the first matching branch so that later branches, which test the number just written,
    /// do not also run in the same call.
    /// </summary>
    public bool i;

    private void OnTriggerEnter2D (Collider2D otherCollider) {
        if (otherCollider.tag == "Player") {
            // Cleared on each entry. With numberLevel 1, the first branch sets numberLevel to 2
            // and i to true, so the second branch, now seeing 2, is skipped and only one level
            // advances.
            i = false;
            if (ManageGame.manager.numberLevel == 1 && !i) {
                i = true;
                ManageGame.manager.numberLevel = 2;
                ManagerSelectLevel.sharedInstance.level2.SetActive (true);
                // The stored value only rises, so finishing level 1 again after unlocking level 4
                // leaves UnlockedLevel at 4.
                if (PlayerPrefs.GetInt ("UnlockedLevel") < 2) {
                    PlayerPrefs.SetInt ("UnlockedLevel", 2);

                }

                ManageGame.manager.WinLevel ();
            }
            if (ManageGame.manager.numberLevel == 2 && !i) {
                i = true;
                ManageGame.manager.numberLevel = 3;
                ManagerSelectLevel.sharedInstance.level3.SetActive (true);
                if (PlayerPrefs.GetInt ("UnlockedLevel") < 3) {
                    PlayerPrefs.SetInt ("UnlockedLevel", 3);

                }
                ManageGame.manager.WinLevel ();
            }
            if (ManageGame.manager.numberLevel == 3 && !i) {
                i = true;
                ManageGame.manager.numberLevel = 4;
                ManagerSelectLevel.sharedInstance.level4.SetActive (true);
                if (PlayerPrefs.GetInt ("UnlockedLevel") < 4) {
                    PlayerPrefs.SetInt ("UnlockedLevel", 4);

                }
                ManageGame.manager.WinLevel ();
            }
            if (ManageGame.manager.numberLevel == 4 && !i) {
                i = true;
                ManageGame.manager.numberLevel = 5;
                ManagerSelectLevel.sharedInstance.level5.SetActive (true);
                if (PlayerPrefs.GetInt ("UnlockedLevel") < 5) {
                    PlayerPrefs.SetInt ("UnlockedLevel", 5);

                }
                ManageGame.manager.WinLevel ();
            }
            // Level 5 leads to levelBattle instead of a numbered level and also hides levelInt. At
            // numberLevel 6 or above no branch matches and nothing happens.
            if (ManageGame.manager.numberLevel == 5 && !i) {
                i = true;
                ManageGame.manager.numberLevel = 6;
                ManagerSelectLevel.sharedInstance.levelBattle.SetActive (true);
                if (PlayerPrefs.GetInt ("UnlockedLevel") < 6) {
                    PlayerPrefs.SetInt ("UnlockedLevel", 6);

                }
                ManagerSelectLevel.sharedInstance.levelInt.SetActive (false);
                ManageGame.manager.WinLevel ();
            }

        }

    }

}
