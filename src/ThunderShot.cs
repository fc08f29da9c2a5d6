/*
 * Spawns one fire shot per Shooting call from the muzzle, fireShotDx or fireShotSx depending on
 * PlayerControll.sharedinstance.i, at most once per delayShot seconds, with Update advancing the
 * timer.
 */
using UnityEngine;

public class ThunderShot : MonoBehaviour {

	public GameObject boccaDaFuoco;

	public static ThunderShot sharedinstance;

	int i;

	private float timePassedSinceLast;

	public float delayShot = 1.5f;
	
	void Awake(){
		
		sharedinstance = this;
		
	}

	// Use this for initialization
	void Start () {
		
		// Begins at delayShot so the first call fires without delay.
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

				Instantiate (Resources.Load ("fireShotDx"), boccaDaFuoco.transform.position, transform.rotation);

				timePassedSinceLast = 0;	
				
			}		
		} 
		else if (PlayerControll.sharedinstance.i == false) {

			if (timePassedSinceLast >= delayShot) {

			
				Instantiate (Resources.Load ("fireShotSx"), boccaDaFuoco.transform.position, transform.rotation);

				timePassedSinceLast = 0;	
				
			}	
		}		
	}
}
