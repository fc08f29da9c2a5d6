/*
 * Fills the win-level screen's labels from ManageGame.manager and owns recordScore, the best
 * score, which ViewGameOver also reads and updates. Each method does nothing unless the state is
 * winLevel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewWinLvl : MonoBehaviour {

    public Text scoreLabel;
    public Text scoreMaxLabel;
    public Text coinsLabel;
    public Text goldLabel;
    public int recordScore;

    public static ViewWinLvl sharedInstance;

    void Awake () {
        sharedInstance = this;
        // Loaded in Awake so that ViewGameOver's Start, which runs later, can read it. A missing
        // key gives 0.
        recordScore = PlayerPrefs.GetInt ("Record");
    }

    public void CoinsCollection () {
        if (ManageGame.manager.currentGameState == GameState.winLevel) {
            coinsLabel.text = ManageGame.manager.coin.ToString ();

        }

    }

    public void GoldBeanCollection () {
        if (ManageGame.manager.currentGameState == GameState.winLevel) {
            goldLabel.text = ManageGame.manager.gold.ToString ();
        }

    }

    public void FinalScore () {
        if (ManageGame.manager.currentGameState == GameState.winLevel) {
            scoreLabel.text = ManageGame.manager.score.ToString ();
            // Besides setting the label, this hides the player's analogicoDir object, so the call
            // depends on PlayerControll.sharedinstance being set.
            PlayerControll.sharedinstance.analogicoDir.SetActive (false);
        }

    }

    public void RecordScore () {
        if (ManageGame.manager.currentGameState == GameState.winLevel) {
            // With a record of 500 and a score of 620, 620 is saved under Record. With a record of
            // 700, it stays and the label shows 700.
            if (recordScore <= ManageGame.manager.score) {
                recordScore = ManageGame.manager.score;
                PlayerPrefs.SetInt ("Record", recordScore);
            } else {
                scoreMaxLabel.text = recordScore.ToString ();
            }

            scoreMaxLabel.text = recordScore.ToString ();

        }

    }

}
