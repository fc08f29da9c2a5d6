/*
 * Fills the game-over screen's labels from ManageGame.manager and keeps the stored best score,
 * which it shares with ViewWinLvl through ViewWinLvl.sharedInstance.recordScore. Every method does
 * nothing unless the game state is gameOver.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewGameOver : MonoBehaviour {
    public Text scoreLabel;
    public Text scoreMaxLabel;
    public Text coinsLabel;
    public Text GoldLabel;

    public static ViewGameOver sharedInstance;

    private void Awake () {
        sharedInstance = this;
    }

    void Start () {
        // Needs ViewWinLvl.sharedInstance to be assigned already, which that class does in Awake.
        // Rereads Record into the shared field.
        ViewWinLvl.sharedInstance.recordScore = PlayerPrefs.GetInt ("Record");
    }

    public void CoinsCollection () {
        if (ManageGame.manager.currentGameState == GameState.gameOver) {
            coinsLabel.text = ManageGame.manager.coin.ToString ();

        }

    }

    public void GoldBeanCollection () {
        if (ManageGame.manager.currentGameState == GameState.gameOver) {
            GoldLabel.text = ManageGame.manager.gold.ToString ();

        }

    }

    public void FinalScore () {
        if (ManageGame.manager.currentGameState == GameState.gameOver) {
            scoreLabel.text = ManageGame.manager.score.ToString ();

        }

    }

    public void RecordScore () {
        if (ManageGame.manager.currentGameState == GameState.gameOver) {
            // Ties count, so a score equal to the record writes the same value again. Either way,
            // the label ends up showing the record.
            if (ViewWinLvl.sharedInstance.recordScore <= ManageGame.manager.score) {
                ViewWinLvl.sharedInstance.recordScore = ManageGame.manager.score;
                PlayerPrefs.SetInt ("Record", ViewWinLvl.sharedInstance.recordScore);
            } else {
                scoreMaxLabel.text = ViewWinLvl.sharedInstance.recordScore.ToString ();
            }

            scoreMaxLabel.text = ViewWinLvl.sharedInstance.recordScore.ToString ();

        }

    }
}
