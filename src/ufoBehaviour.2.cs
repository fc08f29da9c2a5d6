/*
 * Manages the UFO boss's health and death. Each hit in OnTriggerEnter2D subtracts damage by the
 * collider's tag, adds score, spawns a score prefab and calls EndLife. Once lifeUfo is zero or
 * below, EndLife empties the bar, swaps spawner2 for ufo2, hides the LightRaycast object, stops
 * the movement animator, shows the level-exit arrow and spawns one more score prefab. Start
 * restores full health and the starting objects.
 */
using UnityEngine;

public class ufoBehaviour : MonoBehaviour {


	public static ufoBehaviour sharedInstance;

	public GameObject lifeBar;

	/// <summary>
	/// Life also sets the life bar's x scale, so 3 is a full bar.
	/// </summary>
	public float lifeUfo = 3;
	float damage = 0.12f;
	/// <summary>
	/// From a full 3, a Thunder or Black hit takes 0.48, while a fire or water hit takes only
	/// 0.008.
	/// </summary>
	float smallDamage = 0.004f;
	public GameObject arrowFnshLvl;

	public GameObject lightPurple;

	public GameObject spawner2;

	public GameObject ufo2;

	public Animator movimemntUfo;

	public GameObject score;
	public Transform scorePosition;

	void Awake(){

		sharedInstance = this;
		
	}


	// Use this for initialization
	public void Start () {

		lifeUfo = 3;

		lightPurple.SetActive (false);

		spawner2.SetActive(true);

		movimemntUfo.enabled = true;
		ufo2.SetActive(false);

		lifeBar.transform.localScale = new Vector2(lifeUfo,lifeBar.transform.localScale.y);
	}

	public void DamageUfo(){

		lifeUfo -= damage;

		lifeBar.transform.localScale = new Vector2(lifeUfo,lifeBar.transform.localScale.y);
	}

	public void SmallDamageUfo(){

		lifeUfo -= smallDamage;

		lifeBar.transform.localScale = new Vector2(lifeUfo,lifeBar.transform.localScale.y);
	}


	public void EndLife(){
		
		if (lifeUfo <= 0) {
			
			lifeBar.transform.localScale = new Vector2(0,lifeBar.transform.localScale.y);

			spawner2.SetActive(false);
			ufo2.SetActive(true);

			LightRaycast.sharedInstance.gameObject.SetActive(false);

			movimemntUfo.enabled = false;


			arrowFnshLvl.SetActive (true);

			Instantiate (score, scorePosition.position, scorePosition.rotation);
		}
	}

	public void ActLightPurple(){
		lightPurple.SetActive (true);
	}



	void OnTriggerEnter2D(Collider2D otherCollider){

		if (otherCollider.tag == "Bullet") {

			// One step of 0.12 per bullet, so about 25 bullets empty a full bar.
			DamageUfo ();

			Instantiate (score, scorePosition.position, scorePosition.rotation);

			ManageGame.manager.AddScore ();

			EndLife ();

		}

		if (otherCollider.tag == "Bomb") {

			DamageUfo ();
			DamageUfo ();

			ManageGame.manager.AddScore ();

			Instantiate (score, scorePosition.position, scorePosition.rotation);

			EndLife ();

		}
		if (otherCollider.tag == "fire") {

			SmallDamageUfo ();
			SmallDamageUfo ();

			ManageGame.manager.AddScore ();

			Instantiate (score, scorePosition.position, scorePosition.rotation);

			EndLife ();

		}
		if (otherCollider.tag == "water") {

			SmallDamageUfo ();
			SmallDamageUfo ();

			ManageGame.manager.AddScore ();

			Instantiate (score, scorePosition.position, scorePosition.rotation);

			EndLife ();

		}
		// Air is the weakest hit, a single small step of 0.004.
		if (otherCollider.tag == "air") {

			SmallDamageUfo ();

			Instantiate (score, scorePosition.position, scorePosition.rotation);

			ManageGame.manager.AddScore ();
			EndLife ();

		}
		if (otherCollider.tag == "Thunder") {

			DamageUfo ();
			DamageUfo ();
			DamageUfo ();
			DamageUfo ();

			ManageGame.manager.AddScore ();

			Instantiate (score, scorePosition.position, scorePosition.rotation);

			EndLife ();
		}

		if (otherCollider.tag == "Black") {

			DamageUfo ();
			DamageUfo ();
			DamageUfo ();
			DamageUfo ();

			ManageGame.manager.AddScore ();

			Instantiate (score, scorePosition.position, scorePosition.rotation);

			EndLife ();
		}

	}

}
