/*
 * Builds a settings screen from named GUITexture objects: Start sizes each one, then uses iTween
 * to fade, scale and slide several of them into place. Update forwards each left mouse press to
 * MovementControl, which runs the home, more-games or fb action for any button containing the
 * press. Buttons are sized with buttoncalculations, whose results land in the shared xval,
 * xdashval, ydashval and zval fields, so each call must come directly before the Rect that reads
 * them. Every texture gets an inset at (0,0), so where it appears depends on its transform
 * position, which the iTween moves set.
 */
using UnityEngine;

public class settingsnew : MonoBehaviour {

	GUITexture background;
	GUITexture vehicle;
	GUITexture lboard;
	GUITexture google;
	GUITexture achiev;
	GUITexture home;
	GUITexture facebook;
	GUITexture lvlcomtext;
	GUITexture lvlcombox;
	GUITexture mute;
	GUITexture title;
	GUITexture mgames;
	GUITexture setting;
	GUITexture lvltext;
	GUITexture googlePlusText;
	GUITexture copyright;
	GUITexture moreAtBribevia;
	
	float xval;
    float xdashval;
    float ydashval;
    float zval;
	
	bool mgamesclicked;	
	
	Vector3 _titlePos = new Vector3(0.17f,0.22f,1f);
	Vector3 _lvltxtpos = new Vector3(0.376f,0.895f,1f);
	
	Vector3 _homepos = new Vector3(0.875f,0.63f,1f);
	Vector3 _mutepos = new Vector3(0.875f,0.51f,1f);
	Vector3 _mgamespos = new Vector3(0.875f,0.39f,1f);
	Vector3 _fbpos = new Vector3(0.875f,0.263f,1f);
	Vector3 _googlepos = new Vector3(0.86f,0.18f,1f);
	Vector3 _moreAtPos = new Vector3(0.06f,0.84f,1f);
	
	Vector3 _lvlconboxpos = new Vector3(0.01f,0.05f,1f);
	Vector3 _retrypos = new Vector3(0.23f,0.12f,1f);
	Vector3 _lvlcomtxtpos = new Vector3(0.26f,0.3f,1f);
	
	Vector3 _achpos = new Vector3(0.64f, 0.7f, 1f);
	Vector3 _lboardpos = new Vector3(0.88f, 0.7f, 1f);
	
	Vector3 _noadPos = new Vector3(-0.1f, 0.115f,1f);
	
	Vector3 _timuzpos = new Vector3(0.64f,0.35f,1f);
	Vector3 _copypos = new Vector3(0.64f,0.23f,1f);
	
	// Use this for initialization
	void Start () 
	{
		background = GameObject.Find("BG").guiTexture;        
        // The background inset is stretched to the full screen, ignoring the texture's aspect
        // ratio.
        background.pixelInset = new Rect(0,0, Screen.width, Screen.height);
		
		title = GameObject.Find("board").guiTexture;
		// Traced with an inset 400 wide and 200 high: xval = 2, xdashval = 400 * 480 / 1280 = 150,
		// ydashval = 480 / 150 = 3.2 and zval = 6.4. On a 1280-wide screen the Rect below is 400
		// by 200, and on a 1920-wide one it is 600 by 300.
		buttoncalculations(title.gameObject.guiTexture.pixelInset.width,title.gameObject.guiTexture.pixelInset.height,1280,480);
		title.pixelInset = new Rect(0,0, Screen.width/ydashval ,Screen.width/ zval);
		
		lvltext = GameObject.Find("settingsTitle").guiTexture;
		buttoncalculations(lvltext.gameObject.guiTexture.pixelInset.width,lvltext.gameObject.guiTexture.pixelInset.height,1280,480);
		lvltext.pixelInset = new Rect(0,0, Screen.width/ydashval ,Screen.width/ zval);
		
		
		home = GameObject.Find("home").guiTexture;
		buttoncalculations(home.gameObject.guiTexture.pixelInset.width,home.gameObject.guiTexture.pixelInset.height,1280,480);
		home.pixelInset = new Rect(0,0, Screen.width/ydashval ,Screen.width/ zval);
		
		mute = GameObject.Find("mute").guiTexture;
		buttoncalculations(mute.gameObject.guiTexture.pixelInset.width,mute.gameObject.guiTexture.pixelInset.height,1280,480);
		mute.pixelInset = new Rect(0,0, Screen.width/ydashval ,Screen.width/ zval);
		
		mgames = GameObject.Find("mgames").guiTexture;
		buttoncalculations(mgames.gameObject.guiTexture.pixelInset.width,mgames.gameObject.guiTexture.pixelInset.height,1280,480);
		mgames.pixelInset = new Rect(0,0, Screen.width/ydashval ,Screen.width/ zval);
		
		facebook = GameObject.Find("fb").guiTexture;
		buttoncalculations(facebook.gameObject.guiTexture.pixelInset.width,facebook.gameObject.guiTexture.pixelInset.height,1280,480);
		facebook.pixelInset = new Rect(0,0, Screen.width/ydashval ,Screen.width/ zval);
		
		googlePlusText = GameObject.Find("gplus").guiTexture;
		buttoncalculations(googlePlusText.gameObject.guiTexture.pixelInset.width,googlePlusText.gameObject.guiTexture.pixelInset.height,1280,480);
		googlePlusText.pixelInset = new Rect(0,0, Screen.width/ydashval ,Screen.width/ zval);
		
		setting = GameObject.Find("setting").guiTexture;
		buttoncalculations(setting.gameObject.guiTexture.pixelInset.width,setting.gameObject.guiTexture.pixelInset.height,1280,480);
		setting.pixelInset = new Rect(0,0, Screen.width/ ydashval ,Screen.width/ zval);
		
		vehicle = GameObject.Find("vehicle").guiTexture;
		vehicle.pixelInset = new Rect(0,0, Screen.width /2 ,Screen.height/1.3f );
		
		google = GameObject.Find("google").guiTexture;
		google.pixelInset = new Rect(0,0, Screen.width/5 ,Screen.height/12);
		
		lvlcombox = GameObject.Find("innerbox").guiTexture;
		lvlcombox.pixelInset = new Rect(0,0, Screen.width/1.35f ,Screen.height/1.1f);
		
		lvlcomtext = GameObject.Find("lvltext").guiTexture;
		lvlcomtext.pixelInset = new Rect(0,0, Screen.width/2.5f ,Screen.width/4.5f);
		
		lboard = GameObject.Find("lBorad").guiTexture;
		lboard.pixelInset = new Rect(0,0, Screen.width/9.5f ,Screen.height/4);
		
		achiev = GameObject.Find("Achievements").guiTexture;
		achiev.pixelInset = new Rect(0,0, Screen.width/9.5f ,Screen.height/4);
		
		
		copyright = GameObject.Find("copyright").guiTexture;
		copyright.pixelInset = new Rect(0,0, Screen.width/2 ,Screen.width/24);

		//animation
		
		iTween.FadeTo(background.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.5,"easetype", "easeincubic"));
		
		// lvltext starts 0.8 s in: it slides to _lvltxtpos in 0.2 s while fading to full alpha
		// over 0.5 s and scaling to zero on x and y over 0.6 s.
		iTween.MoveTo(lvltext.gameObject, iTween.Hash("x",_lvltxtpos.x, "y", _lvltxtpos.y, "time", 0.2, "delay", 0.8, "easetype", "easeOutQuint"));
		iTween.FadeTo(lvltext.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.8, "easetype", "easeOutQuint"));
		iTween.ScaleTo(lvltext.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.6, "delay", 0.8, "easetype", "easeOutQuint"));
		
		// The board texture fades in from 0.1 s, then moves to _titlePos only at 1.7 s, after its
		// 0.4 s fade and scale have ended.
		iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 1, "time", 0.4, "delay", 0.1, "easetype", "easeOutQuint"));
		iTween.ScaleTo(title.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.1, "easetype", "easeincubic"));
		
		iTween.MoveTo(title.gameObject, iTween.Hash("x",_titlePos.x, "y", _titlePos.y, "time", 0.5, "delay", 1.7, "easetype", "easeOutQuint"));
		
		
		
		// The four side buttons each slide to their x and y targets in 0.5 s, with starts 0.2 s
		// apart from 1.5 s to 2.1 s, so they arrive one after another.
		iTween.MoveTo(home.gameObject, iTween.Hash("x",_homepos.x, "y", _homepos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(mute.gameObject, iTween.Hash("x",_mutepos.x, "y", _mutepos.y, "time", 0.5, "delay", 1.7, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(mgames.gameObject, iTween.Hash("x",_mgamespos.x, "y", _mgamespos.y, "time", 0.5, "delay", 1.9, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(facebook.gameObject, iTween.Hash("x",_fbpos.x, "y", _fbpos.y, "time", 0.5, "delay", 2.1, "easetype", "easeOutQuint"));
		
	}
	
	void fbShareSuccess()
	{
		Debug.Log("Shared Successfully");
	}
	
	void xfun(float buttonwidth,float buttonheight)
	{
		xval = buttonwidth/buttonheight;
	}
	
	void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval = (buttonwidth*minscreen)/pageres;
	}
	void ydashfun(float minscreen,float xdashval)
	{
		ydashval = minscreen/xdashval;
	}
	
	void zfun()
	{
		zval = xval*ydashval;
	}
	
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth, pageres, minscreen);
		ydashfun(minscreen, xdashval);
		zfun();
	}
	
	void Update() {
	if (Input.GetMouseButtonDown(0)) {
      	  MovementControl(Input.mousePosition);
      	  
	}
    
}
	
	void MovementControl(Vector2 position)
	{	
		// These checks read GetScreenRect, which follows the texture's current transform, so a
		// press during the slide-in is tested against where the button is at that moment.
		if(home.GetScreenRect().Contains(position))
		{
	       Application.LoadLevel("Menu");
			
		}
		
		
		if(mgames.GetScreenRect().Contains(position))
		{
			// mgamesclicked is not assigned anywhere in this class, so this test passes on every
			// press inside the button.
			if(!mgamesclicked)
			{
				gameConfigs.moreGames();
			}
		}
		
		
		if (facebook.GetScreenRect().Contains(position)) 
		{
			gameConfigs.postOnFacebook();
        }
		
		
	}
}
