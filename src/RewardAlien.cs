/*
 * Pickup that, on player contact, switches to weapon 2, shows it in the inventory, saves
 * AlienWeapon as 1 in PlayerPrefs and hides itself.
 */
using UnityEngine;

public class RewardAlien : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D otherCollider){
		

		if (otherCollider.tag == "Player") {
			

			PlayerControll.sharedinstance.weapon = 2;

			PlayerControll.sharedinstance.ChangeWeapon ();

			InventarioManager.sharedInstance.armaAliena.SetActive (true);

			InventarioManager.sharedInstance.puntoInt.SetActive (false);

			PlayerPrefs.SetInt ("AlienWeapon", 1);



			this.gameObject.SetActive (false);

		}

	}
}
