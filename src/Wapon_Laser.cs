/*
 * Shooting spawns a LaserSx from boccaDaFuocodx and a LaserDx from boccaDaFuocosx, both at this
 * object's rotation.
 */
using UnityEngine;

public class Wapon_Laser : MonoBehaviour {

	public GameObject boccaDaFuocosx;
	public GameObject boccaDaFuocodx;

	public static ShotRockets sharedinstance;

	void Shooting(){

		Instantiate (Resources.Load ("LaserSx"), boccaDaFuocodx.transform.position, transform.rotation);
		Instantiate (Resources.Load ("LaserDx"), boccaDaFuocosx.transform.position, transform.rotation);
	}
}
