using UnityEngine;

public class RotateTruck : MonoBehaviour {
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 0.4 degrees about z every frame, so spin speed follows frame rate.
		transform.Rotate(new Vector3(0,0,0.4f));
		
	}
}
