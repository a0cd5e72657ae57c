/*
 * Lays out a pause overlay's GUITexture buttons at Start. On each left mouse press, it tests the
 * press against each button's screen rectangle to restart the scene, resume play, open more games
 * or go to the Menu scene. Start finds each texture by object name and runs buttoncalculations on
 * its current pixelInset size. It then reads ydashval and zval to build the new inset, so each
 * calculation must run right before its own Rect. Every button is tested separately, so one press
 * inside overlapping rectangles runs each matching action.
 */
using UnityEngine;

public class pausescreen : MonoBehaviour {

	GUITexture menuBg;
	GUITexture audioBtn;
	GUITexture resetBtn;
	GUITexture homeBtn;
	GUITexture mGamesBtn;
	GUITexture closeBtn;
	GUITexture pauseText;
	Vector3 resetBtnpos = new Vector3(190f,130f);
	float xval;
	float xdashval;
	float ydashval;
	float zval;
	
	public string levelName;
	bool mgamesclicked;
	public Color selectedOverColor;
	
	// Use this for initialization
	void Start () 
	{
		levelName = Application.loadedLevelName;
		pauseText = GameObject.Find("pauseText").guiTexture;
		
		
		// After buttoncalculations, Screen.width / ydashval equals width * Screen.width / 1280 and
		// Screen.width / zval equals height * Screen.width / 1280, so the authored size is scaled
		// by screen width only; a 200 by 100 inset on a 1920-wide screen becomes 300 by 150.
		buttoncalculations(pauseText.gameObject.guiTexture.pixelInset.width,pauseText.gameObject.guiTexture.pixelInset.height,1280,480);

		
		// Offsets are fractions of the screen size, so positions follow the resolution while sizes
		// follow width alone.
		pauseText.pixelInset = new Rect(Screen.width / 4.4f , Screen.height / 2.4f, Screen.width / ydashval, Screen.width/ zval);
		

		resetBtn = GameObject.Find("retry").guiTexture;
		
		buttoncalculations(resetBtn.gameObject.guiTexture.pixelInset.width,resetBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		
		resetBtn.pixelInset = new Rect(Screen.width / 9.6f, Screen.height / 5.5f ,Screen.width / ydashval, Screen.width/ zval);
		
		
		homeBtn = GameObject.Find("home").guiTexture;
		
		buttoncalculations(homeBtn.gameObject.guiTexture.pixelInset.width,homeBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		
		homeBtn.pixelInset = new Rect(Screen.width / 4.6f, Screen.height / 5.5f,Screen.width / ydashval, Screen.width/ zval);
		
		
		audioBtn = GameObject.Find("mute").guiTexture;
		
		buttoncalculations(audioBtn.gameObject.guiTexture.pixelInset.width,audioBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		
		audioBtn.pixelInset = new Rect(Screen.width / 3.1f, Screen.height / 5.5f,Screen.width / ydashval, Screen.width/ zval);
		
		
		
		mGamesBtn = GameObject.Find("mgames").guiTexture;
		
		buttoncalculations(mGamesBtn.gameObject.guiTexture.pixelInset.width,mGamesBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		
		mGamesBtn.pixelInset = new Rect(Screen.width / 2.29f, Screen.height / 5.5f,Screen.width / ydashval, Screen.width/ zval);
		
		
		
		closeBtn = GameObject.Find("close").guiTexture;
		
		buttoncalculations(closeBtn.gameObject.guiTexture.pixelInset.width,closeBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		
		closeBtn.pixelInset = new Rect(Screen.width / 1.9f , Screen.height / 1.9f,Screen.width / ydashval ,Screen.width / zval);
		
		
		    
	}
	
	void Update()
	{   
		
        if (Input.GetMouseButtonDown(0))
		{
		MovementControl(Input.mousePosition);
		}
      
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
	
	void MovementControl(Vector2 position)
	{	
		
		if(resetBtn.GetScreenRect().Contains(position))
		{
			// Clears the car's started flag and puts timeScale back to 1, since timeScale carries
			// over into the reloaded scene; volume is restored from mute.mute1 so a muted game
			// stays silent.
			JControlledCar.started = false;
			Application.LoadLevel(levelName);
			Time.timeScale = 1;
			
			if (!mute.mute1)
			{
				AudioListener.volume = 1;
			}
			else
			{
				AudioListener.volume = 0;
			}
		}
		
		if(closeBtn.GetScreenRect().Contains(position))
		{
			JControlledCar.gamepause = false;
			Time.timeScale = 1;
			// Deactivating the overlay's own object stops its Update, so no further presses are
			// handled until it is activated again.
			gameObject.SetActive(false);
			if (!mute.mute1)
			{
				AudioListener.volume = 1;
			}
			else
			{
				AudioListener.volume = 0;
			}
		}
		
		
		if(mGamesBtn.GetScreenRect().Contains(position))
		{
			if(!mgamesclicked)
			{
				gameConfigs.moreGames();
				print("MOREGAMES BUTTON ACTION AT PAUSE");
			}
		}
		
		
		if(homeBtn.GetScreenRect().Contains(position))
		{
			Time.timeScale = 1;
			Application.LoadLevel("Menu");
			if (!mute.mute1)
			{
				AudioListener.volume = 1;
			}
			else
			{
				AudioListener.volume = 0;
			}
		}
		
		
		if(audioBtn.GetScreenRect().Contains(position))
		{
		}
		
	}
	
	
	

}
