/*
 * Builds and runs the main menu: it sizes each GUITexture from its authored pixel size, slides the
 * controls in with iTween, writes default save values and turns taps into scene loads or Play
 * Games calls. Start fills the sizing fields xval to zval through buttoncalculations and reads
 * them right away for each texture, so each resize has to follow its own calculation. Update
 * passes each new press to MovementControl, which tests the press point against every button's
 * screen rectangle.
 */
using UnityEngine; 
using System.Collections; 
using System.Collections.Generic;

public class menu : MonoBehaviour {
	
	/// <summary>
	/// Static, so it keeps counting across scene loads and goes up by one each time a menu Start
	/// runs.
	/// </summary>
	public static int showedtimes = 0;
	
	GUITexture menuBg, title, playBtn, settingsBtn, lBoard,achivements,google,parking,dlogo,help,notSignedIn;
	public Texture2D GsignedIn;
	GUITexture moregames;
	bool mgamesclicked;
	bool rateUsclicked;
	GUITexture carText_gui,moreGames_gui;
	/// <summary>
	/// Scratch results of buttoncalculations; each call overwrites them and the next pixelInset
	/// assignment reads them.
	/// </summary>
	float xval, xdashval, ydashval, zval;
	float y;
	public Color selectedOverColor;
	public GUIStyle mgames;
	GameObject tweenObject;
	bool nowShowBtn;

	/// <summary>
	/// The x and y are viewport fractions passed to iTween.MoveTo as targets; the z values are
	/// never passed in the calls here.
	/// </summary>
	Vector3 _titlePos 			=	new Vector3(0.2f, 0.42f, 2.0f);
	Vector3 _achivementsPos 	=	new Vector3(0.008f, 0.92f, 1.0f);
	Vector3 _lBoardsPos 		= 	new Vector3(0.94f, 0.92f, 1.0f);
	Vector3 _googlePos 			= 	new Vector3(0.056f, 1.2f, 1.0f);
	Vector3 _playPos 			= 	new Vector3(0.452f, 0.184f, 2.0f);
	Vector3 _settingsPos 		=	new Vector3(0.354f, 0.030f, 0.0f);
	Vector3 _helpPos 			= 	new Vector3(0.584f, 0.030f, 1.0f);
	Vector3 _noadPos 			= 	new Vector3(-0.1f, 0.83f, 1.0f);
	Vector3 _parkPos 			= 	new Vector3(0.145875f, 0.7f, 1.0f);
	Vector3 _dlogPos 			= 	new Vector3(0.145875f, 0.8f, 1.0f);
	Vector3 _carTextPos 		= 	new Vector3(0.198f, 0.798f, 1.0f);
    Vector3 _moreGamesPos 		= 	new Vector3(0.466f, 0.030f, 1.0f);
	
    /// <summary>
    /// Each texture's GUITexture is looked up by object name, so a renamed scene object makes the
    /// later member access fail.
    /// </summary>
    void Start() {
		showedtimes++;
        menuBg = GameObject.Find("MenuBg").guiTexture;
        // The background inset is set to the full screen size in pixels, whatever the aspect
        // ratio.
        menuBg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);

        title = GUIUtils.FindAndFit("Title");
        buttoncalculations(760f, 148f, 1280f, 480f);

        carText_gui = GameObject.Find("carText").guiTexture;
        // The size comes from the inset authored in the scene before it is overwritten, so the
        // scene values act as pixel sizes on a 1280-wide layout.
        buttoncalculations(carText_gui.gameObject.guiTexture.pixelInset.width, carText_gui.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        carText_gui.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        playBtn = GameObject.Find("PlayBtn").guiTexture;
        buttoncalculations(playBtn.gameObject.guiTexture.pixelInset.width, playBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        playBtn.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        settingsBtn = GameObject.Find("SettingsBtn").guiTexture;
        buttoncalculations(settingsBtn.gameObject.guiTexture.pixelInset.width, settingsBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        settingsBtn.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        moregames = GameObject.Find("mgames").guiTexture;
        buttoncalculations(moregames.gameObject.guiTexture.pixelInset.width, moregames.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        moregames.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        help = GameObject.Find("help").guiTexture;
        buttoncalculations(help.gameObject.guiTexture.pixelInset.width, help.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        help.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);
		
		lBoard = GameObject.Find("lBoard").guiTexture;
        buttoncalculations(lBoard.gameObject.guiTexture.pixelInset.width, lBoard.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        lBoard.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);
		
		achivements = GameObject.Find("Achivements").guiTexture;
        buttoncalculations(achivements.gameObject.guiTexture.pixelInset.width, achivements.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        achivements.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);
		
		google = GameObject.Find("Google").guiTexture;
        buttoncalculations(google.gameObject.guiTexture.pixelInset.width, google.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        google.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        JControlledCar.started = false; //so that all the actions which are triggered by the cars will be deactivated
        Levelcomplete.cameFromLevelCompeter = false;

		// Tweens run on a timeline: the title fades in from 0.1 s and moves at 0.5 s, Play arrives
		// at 1.0 s, Settings, More Games and Help at 1.1 s, then leaderboard at 1.5 s, Google at
		// 1.7 s and achievements at 1.9 s.
		iTween.FadeTo(title.gameObject, iTween.Hash("alpha",1, "time", 0.3, "delay", 0.1, "easetype", "easeOutQuint"));
		iTween.ScaleTo(title.gameObject, iTween.Hash("x",0, "y", 0, "time", 0.3, "delay", 0.1, "easetype", "easeOutQuint"));
		iTween.MoveTo(title.gameObject, iTween.Hash("x",_titlePos.x, "y",_titlePos.y, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint" ) );
	
		iTween.MoveTo(playBtn.gameObject, iTween.Hash("x",_playPos.x, "y",_playPos.y, "time", 0.3, "delay", 1f, "easetype", "easeOutQuint" ) );
		iTween.MoveTo(settingsBtn.gameObject, iTween.Hash("x",_settingsPos.x, "y",_settingsPos.y, "time", 0.3, "delay", 1.1f, "easetype", "easeOutQuint" ) );
		iTween.MoveTo(moregames.gameObject, iTween.Hash("x",_moreGamesPos.x, "y",_moreGamesPos.y, "time", 0.3, "delay", 1.1f, "easetype", "easeOutQuint" ) );
		iTween.MoveTo(help.gameObject, iTween.Hash("x",_helpPos.x, "y",_helpPos.y, "time", 0.3, "delay", 1.1f, "easetype", "easeOutQuint" ) );
		
		iTween.MoveTo(lBoard.gameObject, iTween.Hash("x",_lBoardsPos.x, "y",_lBoardsPos.y, "time", 0.4, "delay", 1.5f, "easetype", "easeOutQuint" ) );
		iTween.MoveTo(google.gameObject, iTween.Hash("x",_googlePos.x, "y",_googlePos.y, "time", 0.4, "delay", 1.7f, "easetype", "easeOutQuint" ) );
		iTween.MoveTo(achivements.gameObject, iTween.Hash("x",_achivementsPos.x, "y",_achivementsPos.y, "time", 0.4, "delay", 1.9f, "easetype", "easeOutQuint") );

        // Each default is written only when its key is missing, so saved unlocks, level count and
        // score survive later visits to the menu.
        if (!PlayerPrefs.HasKey(GameEnums.Truck2unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck2unlocked, "false");
        }

        if (!PlayerPrefs.HasKey(GameEnums.Truck3unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck3unlocked, "false");
        }

        if (!PlayerPrefs.HasKey(GameEnums.Truck4unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck4unlocked, "false");
        }

        if (!PlayerPrefs.HasKey(GameEnums.Truck5unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck5unlocked, "false");
        }

        if (!PlayerPrefs.HasKey(GameEnums.NoAdsDone))
        {
            PlayerPrefs.SetString(GameEnums.NoAdsDone, "false");
        }

        if (!PlayerPrefs.HasKey(GameEnums.TotalUnlockedLevs))
        {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 1);
        }

        if (!PlayerPrefs.HasKey(GameEnums.Score))
        {
            PlayerPrefs.SetInt(GameEnums.Score, 0);
        }

        if (!PlayerPrefs.HasKey(GameEnums.gplusclicked))
        {
            PlayerPrefs.SetString(GameEnums.gplusclicked, "false");
        }

         // The ad and config actions for the menu page run only when the gameConfigs instance
         // exists; it gets the menu page id and the current level.
         if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(LoadXML.MENU_page, JControlledCar.currentlevel);
            print("runActions in menu");
        }
        
    }

    /// <summary>
    /// Overwrites every save key with the same values Start uses as first-run defaults: trucks
    /// locked, one level unlocked, score 0.
    /// </summary>
    void ResetAllPLayerPrefs()
    {
        PlayerPrefs.SetString(GameEnums.Truck2unlocked, "false");
        PlayerPrefs.SetString(GameEnums.Truck3unlocked, "false");
        PlayerPrefs.SetString(GameEnums.Truck4unlocked, "false");
        PlayerPrefs.SetString(GameEnums.Truck5unlocked, "false");
        PlayerPrefs.SetString(GameEnums.gplusclicked, "false");
        PlayerPrefs.SetString(GameEnums.NoAdsDone, "false");
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 1);
        PlayerPrefs.SetInt(GameEnums.Score, 0);
        print("reset done now");
    }

    /// <summary>
    /// Sets every flag to the string "true", unlocks 10 levels and sets the score to 100, whatever
    /// was saved before.
    /// </summary>
    void UnlockAllPlayerPrefs()
    {
        PlayerPrefs.SetString(GameEnums.Truck2unlocked, "true");
        PlayerPrefs.SetString(GameEnums.Truck3unlocked, "true");
        PlayerPrefs.SetString(GameEnums.Truck4unlocked, "true");
        PlayerPrefs.SetString(GameEnums.Truck5unlocked, "true");
        PlayerPrefs.SetString(GameEnums.gplusclicked, "true");
        PlayerPrefs.SetString(GameEnums.NoAdsDone, "true");
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 10);
        PlayerPrefs.SetInt(GameEnums.Score, 100);
            
    }

    void xfun(float buttonwidth, float buttonheight) {
        xval = buttonwidth / buttonheight;
    }

    void xdashfun(float buttonwidth, float pageres, float minscreen) {
        xdashval = buttonwidth * minscreen / pageres;
    }

    void ydashfun(float minscreen, float xdashval) {
        ydashval = minscreen / xdashval;
    }

    void zfun() {
        zval = xval * ydashval;
    }

    /// <summary>
    /// Works out ydashval as pageres / buttonwidth and zval as pageres / buttonheight; minscreen
    /// cancels out. Screen.width / ydashval and Screen.width / zval therefore scale a size on a
    /// 1280-wide layout to the real width, e.g. a 200x100 button on a 1920-pixel-wide screen
    /// becomes 300x150.
    /// </summary>
    void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen) {
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }

    void Update() {
        if (Input.GetMouseButtonDown(0)) // to avoid touch hold commands
        {
            MovementControl(Input.mousePosition);
        }
    }
	
    /// <summary>
    /// The checks are separate ifs, not else-ifs, so a press inside two overlapping rectangles
    /// fires both actions.
    /// </summary>
    private void MovementControl(Vector2 position) 
	{		
        if(playBtn.GetScreenRect().Contains(position))
        {
            // The target scene name is stored before the Loading scene is opened, so that scene
            // knows what to load next.
            Loading.levelName = "TruckSelection";
            Application.LoadLevel("Loading");
        }
        if (settingsBtn.GetScreenRect().Contains(position))
        {
			Application.LoadLevel("settingsnew");
        }
        if (help.GetScreenRect().Contains(position))
        {
           	Application.LoadLevel("Store");
        }
        if (google.GetScreenRect().Contains(position))
        {
        }
		// When the player is not signed in, a tap only starts authentication, and a second tap is
		// needed to open the leaderboard; achievements below follow the same rule.
		if(lBoard.GetScreenRect().Contains(position))
		{
			if(!PlayGameServices.isSignedIn())
			{
				PlayGameServices.authenticate();
			}
			else
			{
				PlayGameServices.showLeaderboard(GSConfig.LB_1, GPGLeaderboardTimeScope.AllTime );
			}
		}
		if(achivements.GetScreenRect().Contains(position))
		{
			if(!PlayGameServices.isSignedIn())
			{
				PlayGameServices.authenticate();
			}
			else
			{
				PlayGameServices.showAchievements();
			}
		}

        // Opens the more-games action only while mgamesclicked is false.
        if (moregames.GetScreenRect().Contains(position) && !mgamesclicked)
        {
            gameConfigs.moreGames();
            print("MOREGAMES BUTTON ACTION AT MENU");
        }
    }

	
	/// <summary>
	/// OnGUI can run several times per frame, and each call starts another showBtn coroutine.
	/// </summary>
	void OnGUI() {
		
		StartCoroutine(showBtn());
		if(nowShowBtn){
		
		}
		
	}
  
	
	/// <summary>
	/// After 1.5 seconds sets nowShowBtn to true, and nothing here sets it back to false.
	/// </summary>
	IEnumerator showBtn(){
		 yield return new WaitForSeconds(1.5f);
		 nowShowBtn = true;
	}
	
}
