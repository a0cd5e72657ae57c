/*
 * Reads a press-and-release swipe on this object and moves the gear texture's inset to one of four
 * offsets. OnMouseDown sets pos1 and pos2 to the same point and OnMouseUp stores the release
 * point, so Update compares them every frame.
 */
using UnityEngine;

public class swipe : MonoBehaviour 
{
	
	bool isclicked;
	Vector2 pos1;
	Vector2 pos2;
	bool isdown;
	bool isright;
	bool isup;
	public GUITexture gear;
	void Awake()
	{
		gear.pixelInset = new Rect(0, -gear.pixelInset.height + 0.1f, Screen.width/10, Screen.width/10);
	}
	// Update is called once per frame
	void Update () 
	{
			// Moves of more than 80 pixels count. Because pos1 and pos2 keep their values after
			// release, the matching branch repeats each frame until the next press.
			if((pos1.x-pos2.x)>80f && !isup )
		    {
				print ("left swipe");
				gear.pixelInset = new Rect(-gear.pixelInset.height / 18f, -gear.pixelInset.height / 1.5f, Screen.width / 10, Screen.width / 10);
				isright = false;
			}
			
			if((pos1.x-pos2.x)<-80f && !isup)
		    {
				print ("right");
				gear.pixelInset = new Rect(gear.pixelInset.height, -gear.pixelInset.height / 1.5f, Screen.width / 10, Screen.width / 10);
				isright = true;
			}
			
			if((pos1.y-pos2.y)>80f && !isright )
		    {
				print ("down swipe");
				gear.pixelInset = new Rect(0, -gear.pixelInset.height / 1.5f, Screen.width / 10, Screen.width / 10);
				isdown = true;
				isup = false;
			}
			
			if((pos1.y-pos2.y)<-80f && !isright)
		    {
				print ("up");
				gear.pixelInset = new Rect(0, gear.pixelInset.height, Screen.width / 10, Screen.width / 10);
				isup = true;
				isdown = false;
			}
		 print(" isdown "+isdown+" isup "+isup+" isright "+isright);
		}

	
	void OnMouseDown()
	{
		isclicked = true;
		pos1 = Input.mousePosition;
		pos2 = Input.mousePosition;
	}
	
	void OnMouseUp()
	{
		isclicked = false;
		pos2 = Input.mousePosition;
		
	}

}
