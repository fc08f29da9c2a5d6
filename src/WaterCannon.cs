/*
 * Shooting turns on a water stream for three seconds. While i is 1, Update spawns a water collider
 * every frame, facing the player's direction, and once timePassed reaches delay, ZeroWater hides
 * the stream and stops spawning.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaterCannon : MonoBehaviour {

	public GameObject water;

	public GameObject boccaDaFuoco1;

	public float timePassed;

	int a = 0;

	public int i =0;

	float delay = 3f;

	// Update is called once per frame
	void Update () {
		
		timePassed += Time.deltaTime;

		if (PlayerControll.sharedinstance.i == true && i == 1) {

			

			Instantiate (Resources.Load ("colliderWaterDX"),boccaDaFuoco1.transform.position, transform.rotation);
		}

		else if (PlayerControll.sharedinstance.i == false && i == 1) {
			
			Instantiate (Resources.Load ("colliderWaterSX"), boccaDaFuoco1.transform.position, transform.rotation);

		}

		if (timePassed >= delay) {

			ZeroWater();
		}
	}

	public void Shooting(){
		
			i = 1;
		
			water.SetActive (true);

			timePassed = 0;
	}

	public void ZeroWater(){

		i = 0;

		water.SetActive (false);

		
	}
}
