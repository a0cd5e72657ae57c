using UnityEngine;

public class steerworking : MonoBehaviour 
{
	public Texture2D wheelTexture;
	
	public static float wheelAngle;
	private bool wheelBeingHeld = false;
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private float wheelTempAngle;
	private Vector2 touchPosition;	

	// The maximum angle of the wheel in degrees. We restrict this to 
	// 400 degrees either way from the center.
	private float maximumAngle = 400f;
	
	// The default size of the wheel texture.
	public float wheelSize = 128f;
	
	// Offset of the pivot point from the center of the wheel, used when rotating
	// the wheel texture.
	
	public Vector2 deltaPivot = Vector2.zero;
	
	// How quickly the wheel returns to center when released. When released the wheel will gradually
	// return towards the 0 degrees position until it reaches it (even if it doesn't reach the degree
	// it can place it at 0).
	private float wheelFreeSpeed = 220f;
	
	private int touchId = -1;
	
	// Use this for initialization
	void Start () 
	{		
		wheelBeingHeld = false;
		// The wheel is square (both sides Screen.width/4.5) so it stays round on any aspect ratio.
		wheelPosition = new Rect (Screen.width /22, Screen.height/1.6f, Screen.width / 4.5f, Screen.width / 4.5f);
		// GUI rects count y from the top and touches count y from the bottom, so the centre's y is
		// flipped into touch space.
		wheelCenter = new Vector2 (wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle = 0f;
	}	
	
	public float GetAngle () {
		return wheelAngle;
	}
	
	// Update is called once per frame
	void Update () 
	{
		Input.multiTouchEnabled = true;
		// While held, only the finger that grabbed the wheel is followed, so other touches such as
		// the gear swipe don't steer.
		if (wheelBeingHeld) 
		{		
			foreach (Touch currentTouch in Input.touches) 
			{
				// Find the current touch through its ID and place the wheel there.
				if (currentTouch.fingerId == touchId) 
				{ 
					touchPosition = currentTouch.position;
					if (currentTouch.phase == TouchPhase.Ended || currentTouch.phase == TouchPhase.Canceled) { 
						wheelBeingHeld = false; 
					}			 
				}						
			}
			
			// Vector2.Angle is unsigned (0 to 180), so the side of the centre decides which way
			// the change is applied.
			float iAngle = Vector2.Angle (new Vector2 (0, 1), touchPosition - wheelCenter);
			
			// This should dampen or eliminate jittering in the wheel position.
			if (Vector2.Distance (touchPosition, wheelCenter) > 20) {
				if (touchPosition.x > wheelCenter.x) {           
					wheelAngle -= iAngle - wheelTempAngle;
				}
				else {            
					wheelAngle += iAngle - wheelTempAngle;
				}
			}
			if (wheelAngle > maximumAngle) {
				wheelAngle = maximumAngle;
			}
			else if (wheelAngle < -maximumAngle) {
				wheelAngle = -maximumAngle;
			}
			// Stored so the next frame applies only the change, letting the wheel turn past 180 up
			// to the ±400 clamp.
			wheelTempAngle = iAngle;
			
			} else {
				foreach (Touch currentTouch in Input.touches) {
					 
					if (currentTouch.phase == TouchPhase.Began) { 
						// The touch y is flipped into GUI space to test against the GUI rect.
						if (wheelPosition.Contains (new Vector2 (currentTouch.position.x, Screen.height - currentTouch.position.y))) { 
							wheelBeingHeld = true;
							wheelTempAngle = Vector2.Angle (new Vector2 (0, 1), currentTouch.position - wheelCenter);
							touchId = currentTouch.fingerId;
						} 	
				 	}
				} 
			  
			// The following code restores the wheel variable back to 0 degrees if it has any value.
			// this replicates the wheel retraction on lifting it. It can still go a set number of 
			// degrees over, but is taken as 0 because of the mathf.approximation code.
			if (!Mathf.Approximately (0, wheelAngle)) {
				
				// Returns at 220 degrees per second, about 3.7 per frame at 60 fps. The last step
				// snaps to 0 so it never overshoots.
				float iNextValueToRemove = wheelFreeSpeed * Time.deltaTime;
				if (Mathf.Abs (iNextValueToRemove) > Mathf.Abs (wheelAngle)) { 
					wheelAngle = 0; 
					return;
				}
				if (wheelAngle > 0) { 
					wheelAngle -= iNextValueToRemove; 
				}
				else { 
					wheelAngle += iNextValueToRemove; 
				}
			}
		}
		
	}
	
	void OnGUI () {
		
		if(multitouch.controls.activeInHierarchy){
		Matrix4x4 iPreviousMatrix = GUI.matrix;
		// The angle is negated because GUI rotation is clockwise while a positive wheelAngle means
		// a turn to the left.
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);        
		GUI.DrawTexture(wheelPosition, wheelTexture);
		// Restores the matrix so later GUI drawing is not rotated.
		GUI.matrix = iPreviousMatrix;
		}
		
		}
}
