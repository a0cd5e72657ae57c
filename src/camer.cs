using UnityEngine;

/// <summary>
/// Follows the player and eases both its position and its rotation toward a spot offset from the
/// player.
/// </summary>
public class camer : MonoBehaviour {
	public Transform player;            // Reference to the player's transform.
	public Vector3 relCameraPos;        // The relative position of the camera from the player.
	private float relCameraPosMag;       // The distance of the camera from the player.
	private Vector3 newPos;             // The position the camera is trying to reach.
	private bool camview;
	public float smooth = 3.0f;         // How smoothly the camera catches up with it's target movement.
	
	void  Awake (){
	}
	
	
	void  FixedUpdate (){
		// The offset is eased a little each step toward (5,2,-1), so the camera slowly closes in
		// from wherever relCameraPos started.
		relCameraPos = Vector3.Lerp(relCameraPos,new Vector3(5,2,-1),0.5f*Time.deltaTime);
		
		// The standard position of the camera is the relative position of the camera from the player.
		Vector3 standardPos = player.position + relCameraPos;

		// The abovePos is directly above the player at the same distance as the standard position.
		Vector3 abovePos = player.position + Vector3.up * relCameraPosMag;
		
		// An array of 5 points to check if the camera can see the player.
		Vector3[] checkPoints = new Vector3[5];
		
		// The first is the standard position of the camera.
		checkPoints[0] = standardPos;
		
		// The next three are 25%, 50% and 75% of the distance between the standard position and abovePos.
		checkPoints[1] = Vector3.Lerp(standardPos, abovePos, 0.25f);
		checkPoints[2] = Vector3.Lerp(standardPos, abovePos, 0.5f);
		checkPoints[3] = Vector3.Lerp(standardPos, abovePos, 0.75f);
		
		// The last is the abovePos.
		checkPoints[4] = abovePos;
		// ViewingPosCheck always returns true, so the loop stops at the first point and newPos
		// always ends up as standardPos.
		for(int i = 0; i < checkPoints.Length; i++)
		{

			if(ViewingPosCheck(checkPoints[i]))
			{
				break;
			}
		}		
		// Lerping by smooth * deltaTime gives a fraction of the remaining distance each step,
		// which eases the camera in. A factor of 1 or more would snap it straight to the target.
		transform.position = Vector3.Lerp(transform.position, newPos, smooth * Time.deltaTime);
		
		// Change the rotation to look towards the player.
		 SmoothLookAt();
	}
	
	
	bool ViewingPosCheck (Vector3 checkPos){
		newPos = checkPos;
		return true;
	}
	
	
	 void SmoothLookAt (){
		// Create a vector from the camera towards the player.
		Vector3 relPlayerPosition = player.position - transform.position;
		
		// Create a rotation based on the relative position of the player being the forward vector.
		Quaternion lookAtRotation = Quaternion.LookRotation(relPlayerPosition, Vector3.up);
		
		// Lerp the camera's rotation between it's current rotation and the rotation that looks at the player.
		transform.rotation = Quaternion.Lerp(transform.rotation, lookAtRotation, smooth * Time.deltaTime);
	}
}
