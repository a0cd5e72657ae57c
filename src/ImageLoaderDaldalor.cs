/*
 * Shows LoadXML.promoImage full screen on start, with a close button drawn in its top-right
 * corner. Closing the image loads the menu scene. Releasing the mouse anywhere else on the image
 * opens LoadXML.imgLinkTo. If no image was loaded, the menu loads at once, and both the close and
 * the click send an analytics event.
 */
using UnityEngine;
using SimpleJSON;
using System;

public class ImageLoaderDaldalor : MonoBehaviour {
	public static bool needChartBoost = true;

	GameObject menuImg;
    public bool isPortraitGame = false;

	public GUIStyle closeBtn;
	public string menuLevelName = "Menu";
	public string gamePackageName = "com.daldalor.citytransporter";
	
	
	void showPromo () {
		if (LoadXML.promoImage!=null) {	
			menuImg = new GameObject ();			
			menuImg.AddComponent ("GUITexture");
			// With zero scale, the GUITexture is placed only by its pixelInset, so the image
			// covers exactly Screen.width by Screen.height pixels.
			menuImg.transform.localScale = Vector3.zero;
			menuImg.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
			menuImg.transform.position = new Vector3(0,0,11);
			menuImg.guiTexture.texture = LoadXML.promoImage;
			
			
		} else {
			 Debug.Log ("show image is off-- connecting to mainmenu");
			 
			  Application.LoadLevel (menuLevelName);
		}
		
	}
	void Start () {
		showPromo ();
	}
	void OnGUI () {
		if (menuImg != null) {			 
			if (GUI.Button (new Rect (Screen.width - 110, 10, 50, 50), "", closeBtn)) {
				Destroy (menuImg);
				// Disabling this component stops OnGUI and Update, so neither the button nor the
				// click test runs again while the menu scene loads.
				enabled = false;
				  Application.LoadLevel (menuLevelName);
				 Analytics.gua.sendEventHit ("pages", "MenuAdClosed");
			}
		}
	}
	
	
	
	void Update () {
		// A release inside the promo image, but not on its close button, opens imgLinkTo.
		if (Input.GetMouseButtonUp (0)) {
			MovementControl (Input.mousePosition);
		}
	}
	
	void MovementControl(Vector2 position)
	{
		// menuImg is null when no image was shown, and it tests false after Destroy, so in both
		// cases a mouse release does nothing.
		if (menuImg && menuImg.guiTexture)
		{
			// The close button's GUI rect, counted from the bottom as the mouse position is.
			if (menuImg.guiTexture.GetScreenRect().Contains(position) && !new Rect(Screen.width - 110, Screen.height - 60, 50, 50).Contains(position))
			{         		
				Analytics.gua.sendEventHit ("pages", "MenuAdClick");
				Application.OpenURL(LoadXML.imgLinkTo);
			}
		}
	}
}
