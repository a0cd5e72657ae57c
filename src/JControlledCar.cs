using UnityEngine;

/// <summary>
/// The player's truck and the level's state, on the root of each truck prefab. newsmoothfollow instantiates the truck
/// when a level starts, so Awake runs inside that call and sets the level up before newsmoothfollow hides popups1.
/// </summary>
public class JControlledCar : MonoBehaviour {
	public static bool started;
	public static bool gamepause;
	public static bool destmove;
	public static int currentlevel;
	public static int camview = 1;
	public static Vector3 drivepos;
	public static Quaternion driverrotation;
	public static float timeseconds;
	public static GameObject popups1;
	public static GUITexture HelpPop;

	public WheelCollider frontLeft;
	public WheelCollider frontRight;
	public WheelCollider rearLeft;
	public WheelCollider rearRight;
	public Transform driverpos;
	public float maxTorque = 600f;
	public float maxBrake = 1500f;
	public float maxSteerAngle = 35f;

	GUITexture pausebtn;
	GUITexture cambtn;

	void Awake () {
		// Level scenes are named LEVEL1 to LEVEL10.
		currentlevel = int.Parse (Application.loadedLevelName.Substring ("LEVEL".Length));
		popups1 = GameObject.Find ("popups1");
		HelpPop = GameObject.Find ("HelpPop").guiTexture;
		pausebtn = GameObject.Find ("pausebtn").guiTexture;
		cambtn = GameObject.Find ("cambtn").guiTexture;
		camview = 1;
		started = true;
		destmove = true;
		gamepause = false;
	}

	void Update () {
		drivepos = driverpos.position;
		driverrotation = driverpos.rotation;
		if (Input.GetMouseButtonDown (0)) {
			MovementControl (Input.mousePosition);
		}
	}

	void FixedUpdate () {
		// While the level is not running the rear wheels get no drive.
		if (!started || gamepause) {
			rearLeft.motorTorque = 0;
			rearRight.motorTorque = 0;
			return;
		}
		// Forward while the gear stick is down (swipegear), backward once it is swiped up; none before the controls show.
		float torque = multitouch.accelG && !destmove ? (swipe1.swipegear ? maxTorque : -maxTorque) : 0;
		rearLeft.motorTorque = torque;
		rearRight.motorTorque = torque;
		float brake = (multitouch.deAccelG || swipe1.park) ? maxBrake : 0;
		frontLeft.brakeTorque = brake;
		frontRight.brakeTorque = brake;
		rearLeft.brakeTorque = brake;
		rearRight.brakeTorque = brake;
		// The steering wheel turns up to 400 degrees either way, a positive angle to the left.
		float steer = -steerworking.wheelAngle / 400f * maxSteerAngle;
		frontLeft.steerAngle = steer;
		frontRight.steerAngle = steer;
	}

	void MovementControl (Vector2 position) {
		if (pausebtn.GetScreenRect ().Contains (position)) {
			// pausescreen's close button undoes all of this.
			gamepause = true;
			Time.timeScale = 0;
			AudioListener.volume = 0;
			popups1.SetActive (true);
		}
		if (cambtn.GetScreenRect ().Contains (position)) {
			camview = camview % 4 + 1;
		}
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "finish" && started) {
			timeseconds = Time.time - newsmoothfollow.startTime;
			started = false;
			Application.LoadLevel ("Levelcomplete");
		}
	}

	/// <summary>
	/// The countdown ran out: the clock stops, the pause overlay shows and the level fail page's actions run.
	/// </summary>
	public static void LevelFail () {
		started = false;
		gamepause = true;
		popups1.SetActive (true);
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (LoadXML.LEVELFAIL_page, currentlevel);
		}
	}
}
