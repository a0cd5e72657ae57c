/*
 * Lets the player drag this object with the mouse and sets the shared static ishit flag from what
 * it collides with.
 */
using UnityEngine;

public class Drag : MonoBehaviour {
	Vector3 point;
	Vector3 offsetval;
	GameObject obj;
	public static bool ishit=true;
	
	// Use this for initialization
	void Start () {

	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown()
	{
		point=Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// Storing the object's screen depth and its offset from the cursor keeps the object at
		// that depth during a drag, and stops it snapping its centre to the pointer.
		offsetval=gameObject.transform.position-Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,point.z));
	}
	
	void OnMouseDrag()
	{
		Vector3 pos1 = new Vector3(Input.mousePosition.x,Input.mousePosition.y,point.z);
		Vector3 worldpos =Camera.main.ScreenToWorldPoint(pos1);	
		gameObject.transform.position=worldpos+offsetval;
	}
	
	void OnCollisionEnter(Collision col1){
		// Names are matched exactly, and any other collision leaves ishit unchanged.
		if(col1.gameObject.name=="truck" || col1.gameObject.name=="base")
		{
			ishit=true;	
		}
		if(col1.gameObject.name=="platform")
		{
			ishit=false;
		}
		
	}

}
