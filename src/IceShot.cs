/*
 * Fires three ice shots at once, one from each muzzle object, with a cooldown: Update accumulates
 * time, and Shooting spawns shots only once delayShot has passed, then resets the timer. The
 * prefab, iceShotDx or iceShotSx, follows PlayerControll.sharedinstance.i, so the spread faces the
 * player's direction.
 */
using UnityEngine;

public class IceShot : MonoBehaviour {

	public GameObject boccaDaFuoco;
	public GameObject boccaDaFuoco2;
	public GameObject boccaDaFuoco3;
	public static IceShot sharedinstance;

	int i;

	private float timePassedSinceLast;

	public float delayShot = 1.5f;
	
	void Awake(){
		
		sharedinstance = this;
		
	}

	// Use this for initialization
	void Start () {
		
		// Starting at delayShot lets the first Shooting call fire at once instead of waiting a
		// full cooldown.
		timePassedSinceLast = delayShot;
		
		
		
		i = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		timePassedSinceLast += Time.deltaTime;
		

	}

	public void Shooting(){		
		
		if (PlayerControll.sharedinstance.i == true) {

			if (timePassedSinceLast >= delayShot) {

				Instantiate (Resources.Load ("iceShotDx"), boccaDaFuoco.transform.position, transform.rotation);
				Instantiate (Resources.Load ("iceShotDx"), boccaDaFuoco2.transform.position, transform.rotation);
				Instantiate (Resources.Load ("iceShotDx"), boccaDaFuoco3.transform.position, transform.rotation);

				timePassedSinceLast = 0;	
				
			}		
		} 
		else if (PlayerControll.sharedinstance.i == false) {

			if (timePassedSinceLast >= delayShot) {

			
				Instantiate (Resources.Load ("iceShotSx"), boccaDaFuoco.transform.position, transform.rotation);
				Instantiate (Resources.Load ("iceShotSx"), boccaDaFuoco2.transform.position, transform.rotation);
				Instantiate (Resources.Load ("iceShotSx"), boccaDaFuoco3.transform.position, transform.rotation);

				timePassedSinceLast = 0;	
				
			}	
		}		
	}
}
