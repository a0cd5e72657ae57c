using UnityEngine;

/// <summary>
/// An obstacle vehicle: once its moveCarNow flag is up it drives through its waypoints in turn. tyrestop is true while
/// it moves, so tyrerotate spins the tyres, and false once it stands at its last waypoint.
/// </summary>
public class wpobstacle : MonoBehaviour {
	public int startflag = 2;
	public Transform[] waypoints;
	public float speed = 10f;
	public static bool tyrestop;
	int current;

	void Start () {
		tyrestop = false;
		current = 0;
	}

	void Update () {
		if (!flagUp () || current >= waypoints.Length) {
			return;
		}
		tyrestop = true;
		transform.position = Vector3.MoveTowards (transform.position, waypoints[current].position, speed * Time.deltaTime);
		if (transform.position == waypoints[current].position) {
			current++;
			if (current >= waypoints.Length) {
				tyrestop = false;
			}
		}
	}

	bool flagUp () {
		switch (startflag) {
		case 1: return moveCarNow.startnow1;
		case 2: return moveCarNow.startnow2;
		case 3: return moveCarNow.startnow3;
		case 4: return moveCarNow.startnow4;
		case 5: return moveCarNow.startnow5;
		case 6: return moveCarNow.startnow6;
		case 10: return moveCarNow.startnow10;
		}
		return false;
	}
}
