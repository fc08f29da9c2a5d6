/*
 * Flies a rocket rightward at speedRocket units per second and destroys it after lifeRocket
 * seconds, leaving an explosion. Hitting an object tagged Enemy or ufoEnemy ends it early with the
 * same explosion.
 */
using UnityEngine;

public class RocketRightBehaviour : MonoBehaviour {

	private float timePassedSinceBorn;
	public float speedRocket = 20;
	public float lifeRocket = 1.5f;

	public GameObject explosion;

	// Update is called once per frame
	void Update () {
		
		Movimento ();

		LifeRocket ();
	}

	void Movimento(){
		// Positive speed moves it along transform.right; 20 for 1.5 seconds gives 30 units.
		transform.position += transform.right * Time.deltaTime * speedRocket;
	}

	void LifeRocket(){
		
		timePassedSinceBorn += Time.deltaTime;
		
		if (timePassedSinceBorn >= lifeRocket) {

			Destroy (gameObject);

			Instantiate (explosion, transform.position, transform.rotation);
		}
		
	}

	void OnTriggerEnter2D(Collider2D otherCollider){
		

		if (otherCollider.tag == "Enemy") {
			
			Destroy (gameObject);
			
			Instantiate (explosion, transform.position, transform.rotation);
		
		}

		if (otherCollider.tag == "ufoEnemy") {
			
			Destroy (gameObject);

			Instantiate (explosion, transform.position, transform.rotation);
		}



	}
}
