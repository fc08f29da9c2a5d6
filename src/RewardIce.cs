/*
 * Pickup that, on player contact, grants weapon 4, updates the inventory and saves IceWeapon in
 * PlayerPrefs before destroying itself; it also disappears on game over or a won level.
 */
using UnityEngine;

public class RewardIce : MonoBehaviour {

	void Update () {
		
		if (ManageGame.manager.currentGameState == GameState.gameOver || ManageGame.manager.currentGameState == GameState.winLevel) {
			Destroy (gameObject);
		}
	}

	void OnTriggerEnter2D(Collider2D otherCollider){
		

		if (otherCollider.tag == "Player") {
			

			PlayerControll.sharedinstance.weapon = 4;

			InventarioManager.sharedInstance.iceCannon.SetActive (true);

			InventarioManager.sharedInstance.puntoIntIce.SetActive (false);

			PlayerPrefs.SetInt ("IceWeapon", 1);

			PlayerControll.sharedinstance.ChangeWeapon ();

			Destroy (gameObject);	
			

		}

	}
}
