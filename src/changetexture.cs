/*
 * Draws a gear-lever handle over a slot texture and flips the handle between up and down as
 * touches drag vertically inside the slot. A downward drag sets the static swipegear and an upward
 * drag clears it. All sizes are fractions of the screen width, so the controls scale with
 * resolution.
 */
using UnityEngine;
using System.Security.Cryptography;

public class changetexture : MonoBehaviour
{
	public GameObject gear;
	public GUITexture gearset;
	bool isclicked;

	private Vector2 pos1;
	private Vector2 pos2;
	bool isdown;
	bool isright;

	bool isup;

	float xval;
	float xdashval;
	float ydashval;
	float zval;
	public static bool swipegear;
	public static bool park;
	void Start ()
	{
		pos1 = new Vector2 (0, 0);
		pos2 = new Vector2 (0, 0);
		Input.multiTouchEnabled = true;
		gear.AddComponent<GUITexture> ().texture = Resources.Load ("Up") as Texture2D;
		// The handle's inset is read from gearset before the next line resizes gearset, so it uses
		// the slot's original size.
		gear.guiTexture.pixelInset = new Rect(gearset.pixelInset.width/4.5f,gearset.guiTexture.pixelInset.height/1.8f,(Screen.width/17),(Screen.width/15));
		// Screen.width is an int, so these divide as integers. On a 1100-pixel-wide screen the
		// slot is 100 by 220 and the handle is 64 by 73.
		gearset.guiTexture.pixelInset = new Rect(4.8f,0,(Screen.width/11),(Screen.width/5));
		swipegear=false;
		park=false;

	}
	void xfun (float buttonwidth, float buttonheight)
	{
		xval = buttonwidth / buttonheight;	
	}

	void xdashfun (float buttonwidth, float pageres, float minscreen)
	{	
		xdashval = (buttonwidth * minscreen )/ pageres;
	}

	void ydashfun (float minscreen, float xdashval)
	{	
		ydashval = minscreen / xdashval;
	}

	void zfun ()
	{
		zval = xval * ydashval;
	}
	/// <summary>
	/// The order matters because ydashfun reads the xdashval that xdashfun sets. The result
	/// simplifies to zval = pageres / buttonheight. For example, width 100, height 50, pageres 800
	/// and minscreen 400 give xval 2, xdashval 50, ydashval 8 and zval 16.
	/// </summary>
	void buttoncalculations (float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xfun (buttonwidth, buttonheight);
		xdashfun (buttonwidth, pageres, minscreen);
		ydashfun (minscreen, xdashval);
		zfun ();
	}


	// Update is called once per frame
	void Update ()
	{
			
			// Each touch is tested on its own, and only touches whose position lies inside the
			// slot are handled.
			for (int j = 0; j<Input.touchCount; j++) {
				if (gearset.HitTest (Input.GetTouch (j).position)) {
					
					// Began resets both points, so a swipe is measured from where the touch
					// started.
					if (Input.GetTouch (j).phase == TouchPhase.Began) {
					pos1 = Input.GetTouch (j).position;
					pos2	= Input.GetTouch (j).position;
					}

					if (Input.GetTouch (j).phase == TouchPhase.Moved) {
					pos2 = Input.GetTouch (j).position;
						// Screen y grows upward, so a positive difference means the finger moved
						// down. A move of 3 pixels or less either way changes nothing.
						if (pos1.y - pos2.y > 3) {
						print ("down swipe");
							gear.guiTexture.texture = Resources.Load ("Down") as Texture2D;
						// Keeps x and drops the handle to a sixth of the slot height; the up
						// branch raises it to the height divided by 2.1.
						gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x,gearset.guiTexture.pixelInset.height/6,(Screen.width/17),(Screen.width/15));
							isdown = true;
							isup = false;

							swipegear = true;

						} else if (pos1.y - pos2.y < -3) {
							gear.guiTexture.texture = Resources.Load ("Up") as Texture2D;
						gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x,gearset.guiTexture.pixelInset.height/2.1f,(Screen.width/17),(Screen.width/15));
							isup = true;
							isdown = false;
						swipegear=false;
						}
					}
				}
			}
	}
			void OnMouseDown()
			{
			
		}
			

		void OnMouseUp ()
		{
		
		}
	}
