using UnityEngine;

/// <summary>
/// Spins clockwise at rotationBomb degrees per second.
/// </summary>
public class BombRotationDx : MonoBehaviour {

	public float rotationBomb = 1;

	// Update is called once per frame
	void Update () {

		Movimento ();
	}

	void Movimento() {

		transform.Rotate (Vector3.forward * -rotationBomb * Time.deltaTime);
	}
}
