/*
 * Steers a boss laser each frame toward the first entry of
 * BossAlienFocus.sharedInstance.currentActFocus, turning to face it and moving at speedLaser units
 * per second. It destroys itself with an explosion after lifeLaser seconds, without one on game
 * over, and on hitting the player, a bomb or a focus object.
 */
using UnityEngine;

public class LaserBossAlienBehaviour : MonoBehaviour {

	public static LaserBossAlienBehaviour sharedInstance;

	private float timePassedSinceBorn;
	public float speedLaser = 20;
	public float lifeLaser = 1.5f;

	public GameObject explosion;

	// Use this for initialization
	void Awake () {

		// Each spawned laser overwrites this static reference, so it points at the most recently
		// awakened one.
		sharedInstance = this;

	}

	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
		
		Movimento ();

		LifeRocket ();
	}

	void Movimento(){
		
	
		var difference = BossAlienFocus.sharedInstance.currentActFocus[0].transform.position - transform.position;

		// Atan2 of the offset gives the facing angle in degrees; an offset of (0, 1) gives 90,
		// pointing straight up.
		var rotationZ = Mathf.Atan2 (difference.y, difference.x)*Mathf.Rad2Deg;

		// The sprite turns to the true direction to the target.
		transform.rotation = Quaternion.AngleAxis (rotationZ, Vector3.forward);
		
		transform.position = Vector2.MoveTowards(transform.position, BossAlienFocus.sharedInstance.currentActFocus[0].transform.position, Time.deltaTime * speedLaser );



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

				// Five Alienhit calls make this laser count as five single laser hits on the
				// player.
				PlayerControll.sharedinstance.Alienhit ();

				PlayerControll.sharedinstance.Alienhit ();

				PlayerControll.sharedinstance.Alienhit ();

				PlayerControll.sharedinstance.Alienhit ();

				PlayerControll.sharedinstance.Alienhit ();

		}

		if (otherCollider.tag == "Bomb" || otherCollider.tag == "Focus") {
			
			Destroy (gameObject);

			Instantiate (explosion, transform.position, transform.rotation);

		}
	}
}
