/*
 * Spawns one energy shot from the muzzle object, at most once per delayShot seconds, choosing
 * energyShotDx or energyShotSx from PlayerControll.sharedinstance.i. Update accumulates the timer
 * and Shooting resets it on each shot.
 */
using UnityEngine;

public class LaserShot : MonoBehaviour {

	public GameObject boccaDaFuoco;

	public static LaserShot sharedinstance;

	int i;

	private float timePassedSinceLast;

	public float delayShot = 1.5f;
	
	void Awake(){
		
		sharedinstance = this;
		
	}

	// Use this for initialization
	void Start () {
		
		// Starting full lets the first shot go out at once.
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

				Instantiate (Resources.Load ("energyShotDx"), boccaDaFuoco.transform.position, transform.rotation);

				timePassedSinceLast = 0;	
				
			}		
		} 
		else if (PlayerControll.sharedinstance.i == false) {

			if (timePassedSinceLast >= delayShot) {

			
				Instantiate (Resources.Load ("energyShotSx"), boccaDaFuoco.transform.position, transform.rotation);

				timePassedSinceLast = 0;	
				
			}	
		}		
	}
}
