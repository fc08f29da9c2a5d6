/*
 * Runs a laser turret enemy with a life bar. While it has life, Update accumulates time, and once
 * a random wait of 7 to 15 seconds passes it enables the weapon animator; AttackLaser shows the
 * beam and FinishAttack hides it and restarts the cycle. Bullet and bomb hits lower lifeLaser, and
 * EndLife turns the enemy to smoke, tints it red and reveals the reward once life is zero or
 * below. After that, Update stops the reward animator after about five seconds.
 */
using UnityEngine;

public class BigLaserEnemy : MonoBehaviour

{
	public static BigLaserEnemy sharedInstance;

	public float timePassedSinceLast = 0;
	public GameObject bigLaser;

	public GameObject lifeBar;

	/// <summary>
	/// Life also sets the life bar's x scale, so 1.55 is the full bar width.
	/// </summary>
	public float lifeLaser = 1.55f;
	float damage = 0.1f;

	public GameObject flash3;

	public GameObject effectLight;


	public GameObject smokeOfDestroid;

	public GameObject weponReward;

	public Animator animationReward;
	public Animator bigWaponLaser;

	int timeOfActLaser;

	float delayAnimatioReward =0f;

	public Renderer colorWeapon;

	/// <summary>
	/// False means a new wait must be drawn; FinishAttack clears it to start the next cycle.
	/// </summary>
	public bool i;

	// Use this for initialization
	void Awake () {

		lifeLaser = 1.55f;

		bigWaponLaser.enabled = false;

		smokeOfDestroid.SetActive(false);

		timePassedSinceLast = 0;

		bigLaser.SetActive(false);

		weponReward.SetActive (false);

		lifeBar.transform.localScale = new Vector2 (lifeLaser,lifeBar.transform.localScale.y);
	}

	public void Start() 
	{

		lifeLaser = 1.55f;

			lifeBar.transform.localScale = new Vector2 (lifeLaser,lifeBar.transform.localScale.y);

		colorWeapon.material.SetColor ("_Color", Color.white);

			timePassedSinceLast = 0f;



		lifeBar.transform.localScale = new Vector2 (lifeLaser,lifeBar.transform.localScale.y);

	}

	void Update()
	{

		if (lifeLaser > 0) {

			timePassedSinceLast += Time.deltaTime;	

			ActLaser ();

		}

		if (lifeLaser <= 0) {

			delayAnimatioReward += Time.deltaTime;	

			

			DurationEffectReward();

		}

			

	}


	void ActLaser() 
	{

		if (i == false) {
			
			timeOfActLaser = UnityEngine.Random.Range (7, 16);
			
				i = true;

			Debug.Log ("attack to " + timeOfActLaser + " seconds");

		} 
		// With timeOfActLaser at 9, the animator is enabled on the first frame after 9 seconds
		// have built up.
		if (timePassedSinceLast >= timeOfActLaser) {			
			
				if(i == true) {				
							
					i = true;
					
					bigWaponLaser.enabled = true;	
				}


		}
	}

	public void AttackLaser(){

		bigLaser.SetActive(true);
	}
	
	public void FinishAttack(){
		
		timePassedSinceLast = 0;
		
		i = false;
		
		bigWaponLaser.enabled = false;

		bigLaser.SetActive(false);

	}

	public void DamageLaser(){

		// At 0.1 per hit, a full 1.55 bar reaches zero or below after 16 bullet hits, or 8 bomb
		// hits.
		lifeLaser -= damage;

		lifeBar.transform.localScale = new Vector2(lifeLaser,lifeBar.transform.localScale.y);
	}


	public void EndLife(){

		if (lifeLaser <= 0) {


			lifeBar.transform.localScale = new Vector2(0,lifeBar.transform.localScale.y);

			weponReward.SetActive (true);

			timePassedSinceLast = 0;

			bigWaponLaser.enabled = false;

			bigLaser.SetActive(false);
			smokeOfDestroid.SetActive(true);

			flash3.SetActive(false);

			effectLight.SetActive(false);

			colorWeapon.material.SetColor ("_Color", Color.red);

		}
	}

	void DurationEffectReward(){

			if(delayAnimatioReward >= 4.955f && animationReward != null){
			
			animationReward.enabled = false;

		}
	}

	void OnTriggerEnter2D(Collider2D otherCollider){

		if (otherCollider.tag == "Bullet") {

			DamageLaser();

			EndLife();

		}

		if (otherCollider.tag == "Bomb") {

			DamageLaser();

			DamageLaser();

			EndLife();

		}

	}

}
