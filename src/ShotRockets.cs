/*
 * Handles the player's rocket launcher and bomb stock. Rockets obey a delayShot cooldown tracked
 * in Update, and their prefab follows PlayerControll.sharedinstance.i. Bombs ignore the cooldown
 * but need a nonzero count, and both AddBomb and ShootingBomb write the new count to the
 * numberBomb text.
 */
using UnityEngine.UI;
using UnityEngine;

public class ShotRockets : MonoBehaviour {

	public GameObject boccaDaFuoco;

	public static ShotRockets sharedinstance;

	public Text numberBomb;

	int i;


	public int Bomb;

	private float timePassedSinceLast;

	public float delayShot = 0.5f;

	// Use this for initialization
	void Awake(){
		
		sharedinstance = this;
		
	}

	// Use this for initialization
	void Start () {
		
		timePassedSinceLast = delayShot;
		
		i = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		timePassedSinceLast += Time.deltaTime;

	}

	public void AddBomb()
	{	
		
		// Caps the stock at three: a count of 2 becomes 3, and at 3 the call does nothing.
		if (Bomb <= 2) {
			
			Bomb = Bomb + 1;
			
			numberBomb.text = Bomb.ToString ();
		}
	}

	public void Shooting(){		
		
		if (PlayerControll.sharedinstance.i == true) {

			if (timePassedSinceLast >= delayShot) {

				Instantiate (Resources.Load ("rocketRight"), boccaDaFuoco.transform.position, transform.rotation);

				timePassedSinceLast = 0;	
				
			}		
		} 
		else if (PlayerControll.sharedinstance.i == false) {

			if (timePassedSinceLast >= delayShot) {
			
				Instantiate (Resources.Load ("rocketLeft"), boccaDaFuoco.transform.position, transform.rotation);

				timePassedSinceLast = 0;	
				
			}	
		}		
	}

	
	public void ShootingBomb(){

		

		if (Bomb != 0) {

			// Firing a bomb also restarts the rocket cooldown, so the next rocket waits delayShot.
			timePassedSinceLast = 0;

			if (PlayerControll.sharedinstance.i == true) {

				Instantiate (Resources.Load ("bombDx"), boccaDaFuoco.transform.position, transform.rotation);
				
				Bomb--;
				
				numberBomb.text = Bomb.ToString ();

			} 
			
			else if (PlayerControll.sharedinstance.i == false) {

				timePassedSinceLast = 0;
							
				Instantiate (Resources.Load ("bombSx"), boccaDaFuoco.transform.position, transform.rotation);
				
				Bomb--;
				
				numberBomb.text = Bomb.ToString ();

			}
		}
	}
}
