/*
 * Moves a laser along its local right axis at speedLaser units per second. It is removed after
 * lifeLaser seconds with an explosion, or without one on game over, and touching the player
 * destroys it and calls Alienhit once.
 */
using UnityEngine;

public class LaserDxBehaviour : MonoBehaviour {

	private float timePassedSinceBorn;
	public float speedLaser = 20;
	public float lifeLaser = 1.5f;

	public GameObject explosion;

	// Use this for initialization
	void Awake () {


	}
	
	// Update is called once per frame
	void Update () {
		
		Movimento ();

		LifeRocket ();
	}

	void Movimento(){
		// Time.deltaTime makes the speed per second; 20 for 1.5 seconds covers 30 units.
		transform.position += transform.right * Time.deltaTime * speedLaser;
	}

	void LifeRocket(){
		
		timePassedSinceBorn += Time.deltaTime;
		
		if (timePassedSinceBorn >= lifeLaser) {

			Destroy (gameObject);

			Instantiate (explosion, transform.position, transform.rotation);
		}
		
		else if (ManageGame.manager.currentGameState == GameState.gameOver) {
			Destroy (gameObject);
		}
	}

	void OnTriggerEnter2D(Collider2D otherCollider){
		

		if (otherCollider.tag == "Player") {
			
				Destroy (gameObject);

			
				Instantiate (explosion, transform.position, transform.rotation);

				PlayerControll.sharedinstance.Alienhit ();		

		}

	}
}
