using UnityEngine;

/// <summary>
/// Forwards a call to AlienLightSpawner1.
/// </summary>
public class LightSpawn : MonoBehaviour {

	public void SpawAlien(){

		AlienLightSpawner1.sharedInstance.AddEnemies ();
	}
}
