/*
 * Turns a mouse drag on this object into a gear-shift swipe and moves the gear knob texture within
 * the shift gate. OnMouseDown stores the press point in both positions, OnMouseUp overwrites pos2
 * with the release point, and Update compares the two every frame. A swipe's effect is therefore
 * reapplied each frame until the next press. Horizontal swipes are ignored while isup, vertical
 * ones while isright, and results are shared through the static flags park and swipegear.
 */
using UnityEngine;

public class swipe1 : MonoBehaviour
{
	public GUITexture gear;
	public GUITexture gearset;
	bool isclicked;
	Vector2 pos1;
	Vector2 pos2;
	bool isdown;
	bool isright;
	bool isup;
	public static bool swipegear;
	public static bool park;




	// Use this for initialization
	void Start ()
	{

		gearset.pixelInset = new Rect (0, 0, Screen.width / 7, Screen.width / 5.5f);	// puts shift stick position
		gear.pixelInset = new Rect (gearset.pixelInset.x, -(gearset.pixelInset.height / 500), Screen.width / 15, Screen.width / 15);	// puts gear N
		swipegear = true;
		park = false;

	}

	void Update ()
	{



		// A drag must pass 80 pixels, e.g. press at x=300 and release at x=200 gives 100, a left
		// swipe.
		if (pos1.x - pos2.x > 80 && !isup)
		{
			print ("left swipe");
			gear.pixelInset = new Rect (-gearset.pixelInset.width / 50, -(gearset.pixelInset.height / 500) * 2, Screen.width / 15, Screen.width / 15);
			isright = false;
			park = false;
			
		}
		if (pos1.x - pos2.x < -80 && !isup)
		{
			print ("right");
			gear.pixelInset = new Rect (gearset.pixelInset.width / 2, -(gearset.pixelInset.height / 500) * 2, Screen.width / 15, Screen.width / 15);
			isright = true;
			park = true;

		}

		if (pos1.y - pos2.y > 80 && !isright)
		{
			print ("down swipe");
			gear.pixelInset = new Rect (gear.pixelInset.x, -(gearset.pixelInset.height / 500) * 2, Screen.width / 15, Screen.width / 15);
			
			isdown = true;
			isup = false;
			swipegear = true;
		}
		if (pos1.y - pos2.y < -80 && !isright)
		{
			print ("up");
			gear.pixelInset = new Rect (gear.pixelInset.x, gearset.pixelInset.height / 1.5f, Screen.width / 15, Screen.width / 15);
			isup = true;
			isdown = false;
			swipegear = false;
		}

		print ("park" + park);
	}
	
	
	void OnMouseDown ()
	{
		isclicked = true;
		pos1 = Input.mousePosition;
		// Copying the press point into pos2 makes the difference zero, so Update does nothing
		// while the button is held.
		pos2 = Input.mousePosition;

	}
	
	void OnMouseUp ()
	{
		isclicked = false;
		pos2 = Input.mousePosition;
		
		
	}


	
}
