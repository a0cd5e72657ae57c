/*
 * Spins the object by y and z degrees every frame, not scaled by frame time.
 */
using UnityEngine;

public class carRevolveAnim : MonoBehaviour {
	public float z, y;
	void Update() {
		transform.Rotate(new Vector3(0, y, z));
	}
}
