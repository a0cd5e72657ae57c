/*
 * Keeps a wheel mesh matched to its WheelCollider: each frame a downward raycast puts it on the
 * ground, or at full suspension drop when nothing is hit, and it turns by accumulated rpm plus the
 * steer angle.
 */
using UnityEngine;

public class wheelalign1 : MonoBehaviour
{
	float rotationvalue;
	public WheelCollider corresponding;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		RaycastHit wheelhit;
		Vector3 wheelpos = corresponding.transform.TransformPoint (corresponding.center);

		if (Physics.Raycast (wheelpos, -corresponding.transform.up, out wheelhit, corresponding.suspensionDistance + corresponding.radius))
		{
			transform.position = wheelhit.point + corresponding.transform.up * corresponding.radius;
		}
		else
		{
			transform.position = wheelpos - corresponding.transform.up * corresponding.suspensionDistance;
		}
		// Multiplying rpm by 6 gives degrees per second (360 / 60), so 60 rpm turns 360 degrees
		// each second.
		rotationvalue += corresponding.rpm * 6 * Time.deltaTime;
		transform.rotation = corresponding.transform.rotation * Quaternion.Euler (rotationvalue, corresponding.steerAngle, 0);

	}

	void OnCollisionEnter (Collision col)
	{
	
		if (col.gameObject)
		{
			col.transform.parent = this.transform;
		}

		

	

	}
}
