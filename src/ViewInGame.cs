/*
 * Keeps the coin, gold and score labels in step with ManageGame.manager. Purchase code calls
 * UpdateCoins or UpdateGoldBean right after it changes a balance.
 */
using UnityEngine.UI;
using UnityEngine;

public class ViewInGame : MonoBehaviour {

    public Text coinsLabel;
    public Text scoreLabel;
    public Text scoreGoldBean;

    //logica para tienda
    public Text coinsShop;
    public Text scoreGoldShop;

    public Text coinsInventario;
    public Text scoreGoldInventario;

    public Text coinsInventario2;
    public Text scoreGoldInventario2;

    public static ViewInGame sharedInstance;

    private void Awake () {
        sharedInstance = this;

    }

    private void Update () {
    }

    /// <summary>
    /// Writes the same coin total to all four coin labels, so every one must be assigned or the
    /// call stops with an exception at the first missing one.
    /// </summary>
    public void UpdateCoins () {

        coinsLabel.text = ManageGame.manager.coin.ToString ();
        coinsShop.text = ManageGame.manager.coin.ToString ();
        coinsInventario.text = ManageGame.manager.coin.ToString ();
        coinsInventario2.text = ManageGame.manager.coin.ToString ();

    }

    /// <summary>
    /// Mirrors UpdateCoins for the four gold labels, with the same need for all of them to be
    /// assigned.
    /// </summary>
    public void UpdateGoldBean () {

        scoreGoldBean.text = ManageGame.manager.gold.ToString ();
        scoreGoldShop.text = ManageGame.manager.gold.ToString ();
        scoreGoldInventario.text = ManageGame.manager.gold.ToString ();
        scoreGoldInventario2.text = ManageGame.manager.gold.ToString ();

    }

    /// <summary>
    /// Unlike the currency updates, this changes the label only while the state is inTheGame.
    /// </summary>
    public void UpdateScore () {
        if (ManageGame.manager.currentGameState == GameState.inTheGame) {
            scoreLabel.text = ManageGame.manager.score.ToString ();

        }
    }
}
