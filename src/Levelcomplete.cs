/*
 * Drives the level-complete screen. Start rates the finished run by its time, stores the score and
 * unlock progress in PlayerPrefs, sizes each GUITexture found in the scene by name, and schedules
 * iTween animations that bring the panels and buttons onto the screen. A short delay later it runs
 * the configured level-complete actions and the achievement check. Update then sends each
 * left-click to MovementControl, which compares the screen position with each button's rect and
 * opens a scene, a Google Play Games screen or a social call.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour {

	/// <summary>
	/// Each GUITexture is found by GameObject name in Start, so every named object must exist in
	/// the scene or the lookups fail.
	/// </summary>
	GUITexture background;
	GUITexture lboard;
	GUITexture google;
	GUITexture achiev;
	GUITexture home;
	GUITexture retry;
	GUITexture lvlcomtext;
	GUITexture lvlcombox;
	GUITexture next;
	GUITexture title;
	GUITexture mgames;
	GUITexture fb;
	GUITexture lvltext;
	GUITexture star1;
	GUITexture star2;
	GUITexture star3;
	GUITexture boardGui;
	GUITexture InviteFb;
	GUITexture notSignedIn;
	public Texture2D GsignedIn;

	/// <summary>
	/// Scratch results of buttoncalculations, shared between its helper methods and overwritten on
	/// every call.
	/// </summary>
	private float xval;
	private float xdashval;
	private float ydashval;
	private float zval;
	/// <summary>
	/// Static so the chosen level survives the scene change to Loading. It is seeded from the
	/// current level in Start and incremented by the Next button.
	/// </summary>
	public static int nextlevel;
	public static bool cameFromLevelCompeter;
	public GameObject Sound_Star1;
	public GameObject Sound_Star2;
	public GameObject Sound_Star3;
	private bool showAdOnStart = false;

	
	//The positions should be always in vector3 
	Vector3 _lvltxtpos = new Vector3(0.306f, 0.896f, 1.000f);
	Vector3 _achpos = new Vector3(0.014f, 0.027f, 1.000f);
	Vector3 _lboardpos = new Vector3(0.27f, 0.03f, 1.000f);
	Vector3 _googlepos = new Vector3(0.08f, 0.03f, 1.000f);
	Vector3 _fbpos = new Vector3(0.367f, 0.13f, 1.000f);
	Vector3 _nextpos = new Vector3 (0.66f, 0.33f, 1.000f);
	Vector3 _retrypos = new Vector3 (0.38f, 0.33f, 1.000f);
	Vector3 _mgamespos = new Vector3 (0.52f, 0.33f, 1.000f);
	Vector3 _homepos = new Vector3 (0.24f, 0.33f, 1.000f);
	Vector3 _boardpos = new Vector3 (0.17f, 0.22f, 1.000f);
	Vector3 InviteFbPos = new Vector3(0.380f, 0.17f, 1.000f);
	Vector3 _titlePos = new Vector3(0.12f, 0.79f, 1.000f);
	Vector3 _lvlconboxpos = new Vector3(0.01f, 0.079f, 1.000f);
	Vector3 _lvlcomtxtpos = new Vector3(0.15f, 0.2f, 1.000f);
	Vector3 _star1pos = new Vector3(0.01f, 0.059f, 1.000f);
	Vector3 _star2pos = new Vector3(0.204f, 0.11f, 1.000f);
	Vector3 _star3pos = new Vector3(0.31f, 0.059f, 1.000f);

#region bool's for star drawing
	/// <summary>
	/// showRating sets exactly one of these, so only one star branch in Start runs.
	/// </summary>
	private bool draw2Stars = false;
	private bool draw3Stars = false;
	private bool draw1Stars = false;
#endregion
#region	bool's for rating
	private float _totalSecs;
    private int Score;
    public static int levelscore;

	public static bool levelcomplete;
	
    public static int unlocklevel;
	public static int maxunlocked;

	private bool scoreDelay;
    public Font scoreFont;
    GUIStyle textStyle = new GUIStyle();
	public static bool inviteOneTime=false;
    private bool rateUsclicked;
	private bool mgamesclicked;


#endregion

	/// <summary>
	/// Static, so the time of the last level-complete ad start carries across scene loads.
	/// </summary>
	private static float adshowenAt = -60f;

	void Start () 
	{
		
		inviteOneTime = false;
		// These statics are published for other scenes to read after this screen loads.
		levelcomplete = true;
		nextlevel = JControlledCar.currentlevel;
		unlocklevel = nextlevel;
		// The level after the one just finished, e.g. finishing level 3 gives 4.
		unlocklevel ++;
		
        #region NewRating
        // Must run before the PlayerPrefs update below, because it sets levelscore and the star
        // flags.
        showRating();
        #endregion

		PlayerPrefs.SetInt(GameEnums.Score, PlayerPrefs.GetInt(GameEnums.Score) + levelscore);

		// The stored unlock count only ever rises: replaying level 3 when 5 is already stored
		// leaves 5.
		if (unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
		 	PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
		}

		
		lvltext = GameObject.Find("leveltext").guiTexture;
		// Each sizing call reads the inset set in the editor and then overwrites it. The next line
		// must follow right away, because ydashval and zval are shared and the next call replaces
		// them.
		buttoncalculations (lvltext.gameObject.guiTexture.pixelInset.width, lvltext.gameObject.guiTexture.pixelInset.height, 1280, 480);
		lvltext.pixelInset = new Rect (0,  0, (Screen.width / ydashval), (Screen.width / zval));

		lboard = GameObject.Find ("lBorad").guiTexture;
		buttoncalculations (lboard.gameObject.guiTexture.pixelInset.width, lboard.gameObject.guiTexture.pixelInset.height, 1280, 480);
		lboard.pixelInset = new Rect (0,  0, (Screen.width / ydashval), (Screen.width / zval));
		
		google = GameObject.Find ("google").guiTexture;
		buttoncalculations (google.gameObject.guiTexture.pixelInset.width, google.gameObject.guiTexture.pixelInset.height, 1280, 480);
		google.pixelInset = new Rect (0,  0, (Screen.width / ydashval), (Screen.width / zval));

		achiev = GameObject.Find ("Achievements").guiTexture;
		buttoncalculations (achiev.gameObject.guiTexture.pixelInset.width, achiev.gameObject.guiTexture.pixelInset.height, 1280, 480);
		achiev.pixelInset = new Rect (0,  0, (Screen.width / ydashval), (Screen.width / zval));

		home = GameObject.Find ("home").guiTexture;
		buttoncalculations (home.gameObject.guiTexture.pixelInset.width, home.gameObject.guiTexture.pixelInset.height, 1280, 480);
		home.pixelInset = new Rect (0,  0, (Screen.width / ydashval), (Screen.width / zval));

		retry = GameObject.Find ("retry").guiTexture;
		buttoncalculations (retry.gameObject.guiTexture.pixelInset.width, retry.gameObject.guiTexture.pixelInset.height, 1280, 480);
		retry.pixelInset = new Rect (0,  0, (Screen.width / ydashval), (Screen.width / zval));

		mgames = GameObject.Find ("mgames").guiTexture;
		buttoncalculations (mgames.gameObject.guiTexture.pixelInset.width, mgames.gameObject.guiTexture.pixelInset.height, 1280, 480);
		mgames.pixelInset = new Rect (0,  0, (Screen.width / ydashval), (Screen.width / zval));


		next = GameObject.Find ("nextlevel").guiTexture;
		buttoncalculations (next.gameObject.guiTexture.pixelInset.width, next.gameObject.guiTexture.pixelInset.height, 1280, 480);
		next.pixelInset = new Rect (0,  0, (Screen.width / ydashval), (Screen.width / zval));

		fb = GameObject.Find ("fb").guiTexture;
		buttoncalculations (fb.gameObject.guiTexture.pixelInset.width, fb.gameObject.guiTexture.pixelInset.height, 1280, 480);
		fb.pixelInset = new Rect (0,  0, (Screen.width / ydashval), (Screen.width / zval));

		boardGui = GameObject.Find ("board").guiTexture;
		buttoncalculations (boardGui.gameObject.guiTexture.pixelInset.width, boardGui.gameObject.guiTexture.pixelInset.height, 1280, 480);
		boardGui.pixelInset = new Rect (0,  0, (Screen.width / ydashval), (Screen.width / zval));

		InviteFb = GameObject.Find ("InviteFb").guiTexture;
		buttoncalculations (InviteFb.gameObject.guiTexture.pixelInset.width, InviteFb.gameObject.guiTexture.pixelInset.height, 1280, 480);
		InviteFb.pixelInset = new Rect (0,  0, (Screen.width / ydashval), (Screen.width / zval));
		
		background = GameObject.Find ("BG").guiTexture;
		// Fills the whole screen, so its size is not scaled from the editor inset.
		background.pixelInset = new Rect(0, 0, Screen.width, Screen.height);

		title = GameObject.Find ("title").guiTexture;
		title.pixelInset = new Rect(0, 0, (Screen.width / 4), (Screen.height / 10));
		
		lvlcombox = GameObject.Find ("innerbox").guiTexture;
		lvlcombox.pixelInset = new Rect(0, 0, (Screen.width / 1.35f), (Screen.height / 1.1f)); 
		
		lvlcomtext = GameObject.Find ("lvltext").guiTexture;
		lvlcomtext.pixelInset = new Rect(0, 0, (Screen.width / 1.75f), (Screen.width / 5)); 

		star1 = GameObject.Find ("1star").guiTexture;
		buttoncalculations (star1.gameObject.guiTexture.pixelInset.width, star1.gameObject.guiTexture.pixelInset.height, 1280, 480);
		// All three stars share the same inset rect and appear only through the fade and scale
		// tweens below.
		star1.pixelInset = new Rect (Screen.width/4.4f,  Screen.height/2.1f, (Screen.width / ydashval), (Screen.width / zval));

		star2 = GameObject.Find ("2star").guiTexture;
		buttoncalculations (star2.gameObject.guiTexture.pixelInset.width, star2.gameObject.guiTexture.pixelInset.height, 1280, 480);
		star2.pixelInset = new Rect (Screen.width/4.4f,  Screen.height/2.1f, (Screen.width / ydashval), (Screen.width / zval));

		star3 = GameObject.Find ("3star").guiTexture;
		buttoncalculations (star3.gameObject.guiTexture.pixelInset.width, star3.gameObject.guiTexture.pixelInset.height, 1280, 480);
		star3.pixelInset = new Rect (Screen.width/4.4f,  Screen.height/2.1f, (Screen.width / ydashval), (Screen.width / zval));



		iTween.FadeTo(lvltext.gameObject, iTween.Hash( "alpha", 1, "time", .3 , "delay", .2, "easetype", "easeOutQuint" ));
		iTween.ScaleTo (lvltext.gameObject, iTween.Hash("x", 0 , "y", 0, "time", .4 , "delay", .2, "easetype", "easeOutQuint"));

		iTween.FadeTo (boardGui.gameObject, iTween.Hash( "alpha", 1, "time", .3 , "delay", .6, "easetype", "easeOutQuint"));
		iTween.ScaleTo (boardGui.gameObject, iTween.Hash("x", 0 , "y", 0, "time", .4 , "delay", .6, "easetype", "easeOutQuint"));

		// Buttons slide in 0.2 s apart, from 1.0 s to 2.0 s, and InviteFb follows at 2.3 s.
		iTween.MoveTo(home.gameObject, iTween.Hash("x", _homepos.x, "y", _homepos.y, "time", .5 , "delay", 1, "easetype", "easeOutQuint"));

		iTween.MoveTo (retry.gameObject, iTween.Hash ("x", _retrypos.x, "y", _retrypos.y, "time", .5 , "delay", 1.2, "easetype", "easeOutQuint"));

		iTween.MoveTo(mgames.gameObject, iTween.Hash("x", _mgamespos.x, "y", _mgamespos.y, "time", .5 , "delay", 1.4, "easetype", "easeOutQuint"));

		iTween.MoveTo(next.gameObject, iTween.Hash("x", _nextpos.x, "y", _nextpos.y, "time", .5 , "delay", 1.6, "easetype", "easeOutQuint"));

		iTween.MoveTo(lboard.gameObject, iTween.Hash("x", _lboardpos.x, "y", _lboardpos.y, "time", .5 , "delay", 1.8, "easetype", "easeOutQuint"));

		iTween.MoveTo(google.gameObject, iTween.Hash("x", _googlepos.x, "y", _googlepos.y, "time", .5 , "delay", 1.9, "easetype", "easeOutQuint"));

		iTween.MoveTo(achiev.gameObject, iTween.Hash("x", _achpos.x, "y", _achpos.y, "time", .5 , "delay", 2, "easetype", "easeOutQuint"));

		iTween.MoveTo(InviteFb.gameObject, iTween.Hash("x", InviteFbPos.x, "y", InviteFbPos.y, "time", .3 , "delay", 2.3, "easetype", "easeOutQuint"));


		iTween.FadeTo(background.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 0, "easetype", "easeincubic"));
		
		iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", .2, "easetype", "easeincubic"));

		// The title scales and moves with an elastic ease. Only its y target is given, so it keeps
		// its x.
		iTween.ScaleTo( title.gameObject, iTween.Hash( "x", .1, "y", .1, "time", 1 , "delay", 0, "easetype", "easeOutElastic") );
		iTween.MoveTo(title.gameObject, iTween.Hash("y", _titlePos.y , "time", 1 , "delay", 0, "easetype", "easeOutElastic"));

		
		
	    //star drawing
        if(draw1Stars)
        {
            // Star tweens start at 1.2, 1.6 and 2.0 s. Each extra star adds one more tween pair on
            // top of the previous ones.
            iTween.FadeTo(star1.gameObject, iTween.Hash("alpha", 1,  "time", .3, "delay", 1.2, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", .4, "delay", 1.2, "easetype", "easeOutQuint"));

        }

    else if(draw2Stars)
        {
            iTween.FadeTo(star1.gameObject, iTween.Hash("alpha", 1,  "time", .3, "delay", 1.2, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", .4, "delay", 1.2, "easetype", "easeOutQuint"));

            iTween.FadeTo(star2.gameObject, iTween.Hash("alpha", 1,  "time", .3, "delay", 1.6, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star2.gameObject, iTween.Hash("x", 0, "y", 0, "time", .4, "delay", 1.6, "easetype", "easeOutQuint"));
        }
        else if(draw3Stars)
        {
            iTween.FadeTo(star1.gameObject, iTween.Hash("alpha", 1,  "time", .3, "delay", 1.2, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", .4, "delay", 1.2, "easetype", "easeOutQuint"));

            iTween.FadeTo(star2.gameObject, iTween.Hash("alpha", 1,  "time", .3, "delay", 1.6, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star2.gameObject, iTween.Hash("x", 0, "y", 0, "time", .4, "delay", 1.6, "easetype", "easeOutQuint"));

            iTween.FadeTo(star3.gameObject, iTween.Hash("alpha", 1,  "time", .3, "delay", 2, "easetype", "easeOutQuint"));
            iTween.ScaleTo(star3.gameObject, iTween.Hash("x", 0, "y", 0, "time", .4, "delay", 2, "easetype", "easeOutQuint"));

        }
		showAdOnStart = true;
		// Records when the level-complete ad flow began, in seconds since startup.
		adshowenAt = Time.time;
	PlayGameServices.submitScore( GSConfig.LB_1 , PlayerPrefs.GetInt (gameEnum.Score));
		// Invoke looks methods up by name, so renaming AdsAt_LevelComplet or acchivement silently
		// stops these calls.
		Invoke("AdsAt_LevelComplet",0.5f);
		Invoke ("acchivement", 1f);
		// The unlocks build on each other: finishing level 5 sets the flags for trucks 2 and 3,
		// and level 8 or more sets all four.
		if(JControlledCar.currentlevel >= 2)
		{
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
			print("Truck 2 Unlocked");
		}
		if(JControlledCar.currentlevel >= 4)
		{
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
			print("Truck 3 Unlocked");
		}
		if(JControlledCar.currentlevel >= 6)
		{
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
			print("Truck 4 Unlocked");
		}
		if(JControlledCar.currentlevel >= 8)
		{
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
			print("Truck 5 Unlocked");
		}


	}

	void AdsAt_LevelComplet(){
		print (" add in level fail and complete");
		// Passes the level-complete page id and the current level to the shared action runner.
		gameConfigs.mee.runActions(LoadXML.LEVELCOMPLETE_page,JControlledCar.currentlevel);
	}

	void acchivement()
	{
		GSConfig.checkAchievments();
	}

	void Update(){
		// Input.mousePosition is in screen pixels from the bottom-left, the same space as
		// GUITexture.GetScreenRect.
		if(Input.GetMouseButtonDown(0)){
			MovementControl(Input.mousePosition);
		}
	}

	/// <summary>
	/// Rates the run by the absolute value of the level timer. The star sound plays at once, before
	/// the star tweens start.
	/// </summary>
	void showRating () {
		
		{
			print("On ShowRating Fun");
			_totalSecs= System.Math.Abs(JControlledCar.timeseconds);
			print("time"+_totalSecs);

			// show if less 150 seconds
			if(_totalSecs<150)   //150
			{
				draw3Stars = true;
				levelscore=5000;
				// Sound_Star1..3 must be assigned in the inspector, each with an AudioSource.
				Sound_Star3.audio.Play();
			}
			// if 150 sec or more draw 2 stars
			else  if (_totalSecs>=150 && _totalSecs <250)
			{
				draw2Stars = true;
				levelscore=3000;
				Sound_Star2.audio.Play();
			}
			else 
			{
				print("GREAT.....SHOW 5 STARS"); 
			    levelscore=1000;
			    draw1Stars=true;
				Sound_Star1.audio.Play();
			}

		}
	}

	void OnGUI()
	{
		// Sets up textStyle on every GUI pass. Nothing is drawn here.
		textStyle.fontSize = 20;
        textStyle.normal.textColor = Color.white;
        textStyle.font = scoreFont; 

	}
	 void authenticationSucceededEvent (string param)
    {
		
    
	}

	void xfun (float buttonwidth, float buttonheight)
	{
		// Aspect ratio of the editor inset, width over height.
		xval = buttonwidth / buttonheight;
	}

	void xdashfun (float buttonwidth, float pageres, float minscreen)
	{
		// Scales the button width from the pageres reference width to the minscreen one, e.g. 128
		// × 480 / 1280 = 48.
		xdashval = buttonwidth * minscreen / pageres;
	}

	void ydashfun (float minscreen, float xdashval)
	{
		// With xdashval from xdashfun this reduces to pageres / buttonwidth, because minscreen
		// cancels out: 480 / 48 = 10.
		ydashval = minscreen / xdashval;
	}

	void zfun ()
	{
		// This equals pageres / buttonheight, e.g. 2 × 10 = 20 for a 128 × 64 button.
		zval = xval * ydashval;
	}

	/// <summary>
	/// Gives divisors so that Screen.width / ydashval and Screen.width / zval scale the editor
	/// inset by Screen.width / 1280 and keep its aspect ratio. Example: a 128 × 64 inset on a
	/// 1920-wide screen gives ydashval 10 and zval 20, so the new inset is 192 × 96. The helpers
	/// must run in this order, because each one reads fields set by the ones before it.
	/// </summary>
	void  buttoncalculations (float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xfun (buttonwidth, buttonheight);
		
		xdashfun (buttonwidth, pageres, minscreen);
		
		ydashfun (minscreen, xdashval);
		
		zfun ();
	}
	
	/// <summary>
	/// Each button test is a separate if rather than else-if, so a click inside overlapping rects
	/// runs every matching action.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		
			if(home.GetScreenRect().Contains(position))
			{
				// Goes straight to the menu scene, and no static state is reset here.
				Application.LoadLevel("Menu");
					}
			if(retry.GetScreenRect().Contains(position))
			{
				// Retry reloads the same level through the Loading scene, which reads
				// Loading.levelName.
				Loading.levelName = "Level" + JControlledCar.currentlevel;
				Application.LoadLevel("Loading");
				// This line still runs, because LoadLevel does not leave the method.
				JControlledCar.started = false;
			}
			
			if (next.GetScreenRect ().Contains (position)) {
				
				// Tells the next scene that the level was started from this screen.
				cameFromLevelCompeter = true;
				// nextlevel was set in Start to the finished level, so this selects the level
				// after it, e.g. 3 becomes 4.
				nextlevel++;
				JControlledCar.started = false;
			
			// Sets the truck for levels 1 to 10. A higher nextlevel keeps whatever
			// selectedBikeData.selectedbike already holds.
			if(nextlevel == 1)
			{
				selectedBikeData.selectedbike = "truck1";
			}
			if(nextlevel == 2)
			{
				selectedBikeData.selectedbike = "truck1";
			}
			if(nextlevel == 3)
			{
				selectedBikeData.selectedbike = "truck1";
			}
			if(nextlevel == 4)
			{
				selectedBikeData.selectedbike = "truck3";
			}
			if(nextlevel == 5)
			{
				selectedBikeData.selectedbike = "truck3";
			}
			if(nextlevel == 6)
			{
				selectedBikeData.selectedbike = "truck4";
			}
			if(nextlevel == 7)
			{
				selectedBikeData.selectedbike = "truck4";
			}
			if(nextlevel == 8)
			{
				selectedBikeData.selectedbike = "truck5";
			}
			if(nextlevel == 9)
			{
				selectedBikeData.selectedbike = "truck5";
			}
			if(nextlevel == 10)
			{
				selectedBikeData.selectedbike = "truck5";
			}
			
				// The level scene name is built as "Level" followed by the number, e.g. "Level4".
				Loading.levelName = "Level" + nextlevel;
				Application.LoadLevel("Loading");
			}
		
		
			///More Games 
			if(mgames.GetScreenRect().Contains(position) && !mgamesclicked )
			{

				gameConfigs.moreGames();
				print("MOREGAMES BUTTON ACTION AT LEVEL COMPLETE");
			}
	///google plus button
		if(google.GetScreenRect().Contains(position))
			{
			}
			/// leaderboard Button
			if(lboard.GetScreenRect().Contains(position) )
			{
				// The first tap when signed out only starts sign-in. The leaderboard opens on a
				// later tap once sign-in has succeeded.
				if( !PlayGameServices.isSignedIn() )
				        {
				        	PlayGameServices.authenticate();
				        	
				        }
				        else
				        {
				        	// Shows the same leaderboard that Start submits the stored score to,
				        	// with the all-time scope.
				        	PlayGameServices.showLeaderboard( GSConfig.LB_1, GPGLeaderboardTimeScope.AllTime );
				        	
				        }
				
			}
		//////Achievement Button
			if(achiev.GetScreenRect().Contains(position))
			{
					// Same sign-in-first flow as the leaderboard button.
					if( !PlayGameServices.isSignedIn() )
				        {
				        	PlayGameServices.authenticate();
				        	
				        }
				        else
				        {
				        	PlayGameServices.showAchievements();
				        	
				        }
			}
		
		
		/////////Post on Facebook
			if (fb.GetScreenRect ().Contains (position)) {

				// Both the fb and InviteFb buttons call the same posting method.
				gameConfigs.postOnFacebook();
				print ("facebook button clicked on level complete page");
	       
			}

			if (InviteFb.GetScreenRect ().Contains (position)) {

				gameConfigs.postOnFacebook();
				print ("facebook Invite button clicked on level complete page");
	       
			}
	}
}
