/*
 * Builds a level-select screen from GUITexture objects that it finds by name in the scene. Start
 * sizes each object to the current screen, runs iTween fades, scales and moves that bring the
 * board and buttons in over about two seconds, and then swaps in the art for unlocked levels.
 * Update passes each left-button press to MovementControl, which tests the press against each
 * button's screen rect. A hit loads a scene, hands a level name to the Loading scene, or pages
 * between levels 1–3 and 4–5. Unlock state is the PlayerPrefs integer under
 * gameEnum.LevelsUnlocked, and level N opens once that value is at least N.
 */
using UnityEngine;

public class world1 : MonoBehaviour {

	/// <summary>
	/// Every one of these is looked up by GameObject name in Start; a missing scene object leaves
	/// its field null, and the first use in Start then throws.
	/// </summary>
	GUITexture background, brsh, lboard, google, achiev, home, lvlcomtext, lvlcombox, next, title, mgames, fb, lvltext,
	level1, level3, level2, level4, level5, level6, level7, level8, level9, level10,
	lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10, rightarrow, leftarrow,
	levelsBoard;

	/// <summary>
	/// Scratch results shared by the sizing helpers; each buttoncalculations call overwrites all
	/// four, so they are valid only for the inset assignment that directly follows that call.
	/// </summary>
	float xval, xdashval, ydashval, zval;


	/// <summary>
	/// Targets for the iTween moves, as screen fractions from 0 to 1 (the space a GUITexture
	/// transform uses); most tweens below read only the y component.
	/// </summary>
	Vector3 _lvlcomtxtpos = new Vector3 (0.29f, 0.85f, 1);
	Vector3 _mgamespos = new Vector3 (0.204f, 0.002f, 1);
	Vector3 _level1pos = new Vector3 (0.08f, 0.564f, 1);
	Vector3 _level2pos = new Vector3 (0.5f, 0.58f, 1);
	Vector3 _level3pos = new Vector3 (0.29f, 0.34f, 1);
	Vector3 _level4pos;
	Vector3 _level5pos;
	Vector3 _titlePos = new Vector3 (0.12f, 0.79f, 1);
	Vector3 _lvltxtpos = new Vector3 (0.335f, 0.894f, 1);
	Vector3 _lvlconboxpos = new Vector3 (0.01f, 0.079f, 1);
	Vector3 _homepos = new Vector3 (0.300f, 0.08f, 1);
	Vector3 _nextpos = new Vector3 (0.44f, 0.075f, 1);
	Vector3 _fbpos = new Vector3 (0.15f, 0.06f, 1);
	Vector3 _lboardpos = new Vector3 (0.169f, 0.22f, 1);
	Vector3 _googlepos = new Vector3 (0.632f, 0.09f, 1);
	Vector3 _achpos = new Vector3 (0.1f, 0.0f, 1);
	Vector3 _brshpos = new Vector3 (0.2f, 0.2f, 1);

	Vector3 _lock2pos = new Vector3 (-0.16f, 0.5f, 1);
	Vector3 _lock3pos = new Vector3 (0.23f, 0.3f, 1);
	Vector3 _lock4pos = new Vector3 (0.23f, 0.45f, 1);
	Vector3 _lock5pos = new Vector3 (0.23f, 0.45f, 1);

	int nextlevel;

	// Use this for initialization
	void Start () {

		_level4pos = new Vector3 (0.09f, 0.1f, 1);
		_level5pos = new Vector3 (0.504f, 0.09f, 1);
		levelsBoard = GameObject.Find ("board").guiTexture;
		 // Every scaled button goes through the same pattern: compute from the object's authored
		 // inset size, then assign the new inset on the next line before the next object's call
		 // overwrites the fields.
		 buttoncalculations (levelsBoard.gameObject.guiTexture.pixelInset.width, levelsBoard.gameObject.guiTexture.pixelInset.height, 1280, 480);
		// With authored size w by h, ydashval works out to 1280/w and zval to 1280/h, so the inset
		// becomes w and h times Screen.width/1280 and keeps its aspect ratio; e.g. 256x128 on a
		// 640-wide screen gives ydashval 5, zval 10, inset 128x64.
		levelsBoard.pixelInset = new Rect (0, 0, Screen.width / ydashval, Screen.width / zval);
		lvlcomtext=GameObject.Find("lvltext").guiTexture;
		 buttoncalculations (lvlcomtext.gameObject.guiTexture.pixelInset.width, lvlcomtext.gameObject.guiTexture.pixelInset.height, 1280, 480);
		lvlcomtext.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
		mgames=GameObject.Find("mgames").guiTexture;
		 buttoncalculations (mgames.gameObject.guiTexture.pixelInset.width, mgames.gameObject.guiTexture.pixelInset.height, 1280, 480);
		mgames.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
		level1=GameObject.Find("level1").guiTexture;
		 buttoncalculations (level1.gameObject.guiTexture.pixelInset.width, level1.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level1.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
		level2=GameObject.Find("level2").guiTexture;
		 buttoncalculations (level2.gameObject.guiTexture.pixelInset.width, level2.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level2.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
		level3=GameObject.Find("level3").guiTexture;
		 buttoncalculations (level3.gameObject.guiTexture.pixelInset.width, level3.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level3.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
		level4=GameObject.Find("level4").guiTexture;
		 buttoncalculations (level4.gameObject.guiTexture.pixelInset.width, level4.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level4.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
		level5=GameObject.Find("level5").guiTexture;
		 buttoncalculations (level5.gameObject.guiTexture.pixelInset.width, level5.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level5.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
		level6=GameObject.Find("level6").guiTexture;
		 buttoncalculations (level6.gameObject.guiTexture.pixelInset.width, level6.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level6.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
		level7=GameObject.Find("level7").guiTexture;
		 buttoncalculations (level7.gameObject.guiTexture.pixelInset.width, level7.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level7.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
		level8=GameObject.Find("level8").guiTexture;
		 buttoncalculations (level8.gameObject.guiTexture.pixelInset.width, level8.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level8.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
		level9=GameObject.Find("level9").guiTexture;
		 buttoncalculations (level9.gameObject.guiTexture.pixelInset.width, level9.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level9.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);
		level10=GameObject.Find("level10").guiTexture;
		 buttoncalculations (level10.gameObject.guiTexture.pixelInset.width, level10.gameObject.guiTexture.pixelInset.height, 1280, 480);
		level10.pixelInset=new Rect(0,0,Screen.width/ydashval, Screen.width/zval);

		background=GameObject.Find("BG").guiTexture;
		// The background inset covers the whole screen in pixels; the objects below are sized as
		// fixed fractions of the screen instead of from their authored size.
		background.pixelInset=new Rect(0,0,Screen.width, Screen.height);
		brsh=GameObject.Find("completetext").guiTexture;
		brsh.pixelInset=new Rect(0,0,Screen.width/1.75f, Screen.height/2);
		title=GameObject.Find("title").guiTexture;
		// Title, locks and arrows take both sides from Screen.width so they keep their shape;
		// items that mix width and height stretch with the screen's aspect.
		title.pixelInset=new Rect(0,0,Screen.width/1.5f, Screen.width/10);
		home=GameObject.Find("home").guiTexture;
		home.pixelInset=new Rect(0,0,Screen.width/12, Screen.width/12);
		fb=GameObject.Find("facebook").guiTexture;
		fb.pixelInset=new Rect(0,0,Screen.width/5, Screen.height/8);
		lvlcombox=GameObject.Find("innerbox").guiTexture;
		lvlcombox.pixelInset=new Rect(0,0,Screen.width/1.35f, Screen.height/1.1f);
		lvltext=GameObject.Find("leveltext").guiTexture;
		lvltext.pixelInset=new Rect(0,0,Screen.width/2.9f, Screen.height/5.5f);
		lboard=GameObject.Find("lBorad").guiTexture;
		lboard.pixelInset=new Rect(0,0,Screen.width/13, Screen.height/7.5f);
		google=GameObject.Find("google").guiTexture;
		google.pixelInset=new Rect(0,0,Screen.width/5, Screen.height/12);
		achiev=GameObject.Find("Achievements").guiTexture;
		achiev.pixelInset=new Rect(0,0,Screen.width/13, Screen.height/7.5f);
		lock2=GameObject.Find("lock2").guiTexture;
		lock2.pixelInset=new Rect(0,0,Screen.width/8, Screen.width/10);
		lock3=GameObject.Find("lock3").guiTexture;
		lock3.pixelInset=new Rect(0,0,Screen.width/8, Screen.width/10);
		lock4=GameObject.Find("lock4").guiTexture;
		lock4.pixelInset=new Rect(0,0,Screen.width/8, Screen.width/10);
		lock5=GameObject.Find("lock5").guiTexture;
		lock5.pixelInset=new Rect(0,0,Screen.width/8, Screen.width/10);
		lock6=GameObject.Find("lock6").guiTexture;
		lock6.pixelInset=new Rect(0,0,Screen.width/8, Screen.width/10);
		lock7=GameObject.Find("lock7").guiTexture;
		lock7.pixelInset=new Rect(0,0,Screen.width/8, Screen.width/10);
		lock8=GameObject.Find("lock8").guiTexture;
		lock8.pixelInset=new Rect(0,0,Screen.width/8, Screen.width/10);
		lock9=GameObject.Find("lock9").guiTexture;
		lock9.pixelInset=new Rect(0,0,Screen.width/8, Screen.width/10);
		lock10=GameObject.Find("lock10").guiTexture;
		lock10.pixelInset=new Rect(0,0,Screen.width/8, Screen.width/10);
		leftarrow=GameObject.Find("Leftarrow").guiTexture;
		leftarrow.pixelInset=new Rect(0,0,Screen.width/22, Screen.width/22);
		rightarrow=GameObject.Find("Rightarrow").guiTexture;
		rightarrow.pixelInset=new Rect(0,0,Screen.width/22, Screen.width/22);


		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4 && lock4.gameObject.activeInHierarchy==true)
		{
			_level4pos = new Vector3 (0.084f, 0.1f, 1);
			print("..................................");
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5 && lock5.gameObject.activeInHierarchy==true)
		{
			_level5pos = new Vector3 (0.504f, 0.09f, 1);
		}




		// A zero-time, zero-delay fade sets full alpha at once. Scaling the transform to 0 leaves
		// the GUITexture's drawn size to its pixelInset alone.
		iTween.FadeTo (levelsBoard.gameObject, iTween.Hash ("alpha", 1, "time", 0, "delay", 0, "easetype", "easeOutQuint"));
		iTween.ScaleTo (levelsBoard.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", "easeincubic"));

		// This starts 1 second after the screen opens, together with the box and buttons below.
		// The mgames button follows at 1.7 seconds.
		iTween.FadeTo (lvlcomtext.gameObject, iTween.Hash ("alpha", 1, "time", 0.3, "delay", 1, "easetype", "easeOutQuint"));
		iTween.ScaleTo (lvlcomtext.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.3, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(mgames.gameObject, iTween.Hash("x", _mgamespos.x, "y", _mgamespos.y, "time", 0.4, "delay", 1.7, "easetype", "easeOutQuint"));

		// The level buttons show at full alpha immediately, with no delay, before any of the timed
		// tweens below.
		iTween.FadeTo (level1.gameObject, iTween.Hash ("alpha", 1, "time", 0, "delay", 0, "easetype", "easeOutQuint"));
		iTween.FadeTo (level2.gameObject, iTween.Hash ("alpha", 1, "time", 0, "delay", 0, "easetype", "easeOutQuint"));
		iTween.FadeTo (level3.gameObject, iTween.Hash ("alpha", 1, "time", 0, "delay", 0, "easetype", "easeOutQuint"));
		iTween.FadeTo (level4.gameObject, iTween.Hash ("alpha", 1, "time", 0, "delay", 0, "easetype", "easeOutQuint"));
		iTween.FadeTo (level5.gameObject, iTween.Hash ("alpha", 1, "time", 0, "delay", 0, "easetype", "easeOutQuint"));
		iTween.FadeTo (level6.gameObject, iTween.Hash ("alpha", 1, "time", 0, "delay", 0, "easetype", "easeOutQuint"));
		iTween.FadeTo (level7.gameObject, iTween.Hash ("alpha", 1, "time", 0, "delay", 0, "easetype", "easeOutQuint"));
		iTween.FadeTo (level8.gameObject, iTween.Hash ("alpha", 1, "time", 0, "delay", 0, "easetype", "easeOutQuint"));
		iTween.FadeTo (level9.gameObject, iTween.Hash ("alpha", 1, "time", 0, "delay", 0, "easetype", "easeOutQuint"));
		iTween.FadeTo (level10.gameObject, iTween.Hash ("alpha", 1, "time", 0, "delay", 0, "easetype", "easeOutQuint"));

		iTween.FadeTo (background.gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
		iTween.FadeTo (title.gameObject, iTween.Hash ("alpha", 1, "time", 1, "delay", 0.2, "easetype", "easeincubic"));
		// The title scales to 0.1 instead of 0, so its transform adds a screen-relative amount on
		// top of its pixel inset, while it bounces to its target height over one second.
		iTween.ScaleTo (title.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 1, "delay", 0, "easetype", "easeOutElastic"));
		iTween.MoveTo (title.gameObject, iTween.Hash ("y", _titlePos.y, "time", 1, "delay", 0, "easetype", "easeOutElastic"));


		// The box and bottom buttons slide only vertically to their targets, starting together one
		// second in; their x comes from the scene placement.
		iTween.MoveTo (lvlcombox.gameObject, iTween.Hash ("y", _lvlconboxpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (home.gameObject, iTween.Hash ("y", _homepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));

		iTween.MoveTo (fb.gameObject, iTween.Hash ("y", _fbpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (lvltext.gameObject, iTween.Hash ("y", _lvltxtpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (lboard.gameObject, iTween.Hash ("y", _lboardpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (google.gameObject, iTween.Hash ("y", _googlepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (achiev.gameObject, iTween.Hash ("y", _achpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (brsh.gameObject, iTween.Hash ("y", _brshpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		
		// The lock moves last only 0.05 seconds, so the locks snap into place after the one-second
		// delay.
		iTween.MoveTo (lock2.gameObject, iTween.Hash ("y", _lock2pos.y, "time", 0.05f, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (lock3.gameObject, iTween.Hash ("y", _lock3pos.y, "time", 0.05f, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (lock4.gameObject, iTween.Hash ("y", _lock4pos.y, "time", 0.05f, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (lock5.gameObject, iTween.Hash ("y", _lock5pos.y, "time", 0.05f, "delay", 1, "easetype", "easeOutQuint"));

		// Runs after every Find above, because it reads the lock and level fields; it is only
		// called here, so paging later does not refresh the textures.
		checkLocks ();
	}
	
	// Update is called once per frame
	void Update () {

		// Only the frame the left button goes down counts, so holding the button fires one hit
		// test.
		if(Input.GetMouseButtonDown(0))
		{
			// Input.mousePosition is in screen pixels from the bottom-left, the same space
			// GetScreenRect returns; the z component is dropped in the conversion to Vector2.
			MovementControl(Input.mousePosition);
		}

	}


	void xfun(float buttonwidth, float buttonheight)

	{
		// Authored aspect ratio of the button, width over height.
		xval = buttonwidth / buttonheight;
	}

	void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		// Scales the authored width by minscreen/pageres; with the 480 and 1280 passed in, that is
		// 0.375 times the width.
		xdashval = buttonwidth * minscreen / pageres;
	}

	void ydashfun(float minscreen, float xdashval)
	{
		// minscreen cancels here: 480 / (0.375w) equals 1280/w, whatever minscreen is.
		ydashval = minscreen / xdashval;
	}

	void zfun()
	{
		// Equals (w/h)·(1280/w) = 1280/h, the divisor that turns Screen.width into the scaled
		// height.
		zval = xval * ydashval;
	}


	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{

		// The order matters: ydashfun needs xdashval from the previous call, and zfun needs both
		// xval and ydashval already set.
		xfun(buttonwidth, buttonheight);
		xdashfun(buttonwidth, pageres, minscreen);
		ydashfun(minscreen, xdashval);
		zfun();

	}

	void MovementControl(Vector2 position)
	{




		// Each button is tested in its own if with no return, so every later test still runs in
		// the same call after a scene load has been requested.
		if (home.GetScreenRect().Contains(position)) {
			Application.LoadLevel("Menu");
		}
		// Level 1 has no unlock check and is always playable. A level button that paging has hidden
		// takes no taps.
		if(level1.GetScreenRect().Contains(position) && level1.gameObject.activeInHierarchy)
		{
			loadGame("level1");
		}
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so on a fresh install only
		// level 1 passes these checks.
		if(level2.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2 && level2.gameObject.activeInHierarchy)
		{
			loadGame("level2");
		}
		if(level3.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3 && level3.gameObject.activeInHierarchy)
		{
			loadGame("level3");
		}
		if(level4.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4 && level4.gameObject.activeInHierarchy)
		{
			loadGame("level4");
		}
		if(level5.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5 && level5.gameObject.activeInHierarchy)
		{
			loadGame("level5");
		}

		// Levels 6 to 10 test only the rect and the unlock count, not whether the button is
		// active.
		if(level6.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6)
		{
			loadGame("level6");
		}

		if(level7.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=7)
		{
			loadGame("level7");
		}

		if(level8.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8)
		{
			loadGame("level8");
		}

		if(level9.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=9)
		{
			loadGame("level9");
		}

		if(level10.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10)
		{
			loadGame("level10");
		}

		if(mgames.GetScreenRect().Contains(position))
		{
			// The truck-selection scene also goes through the Loading scene rather than being
			// loaded directly.
			loadGame("TruckSelection");
		}

		// Shows the second page: levels 4–5 and their locks, and hides levels 1–3, locks 2–3 and
		// this arrow, so only the left arrow can page back.
		if(rightarrow.GetScreenRect().Contains(position))
		{
			level1.gameObject.SetActive(false);
			level2.gameObject.SetActive(false);
			level3.gameObject.SetActive(false);
			
			level4.gameObject.SetActive(true);
			level5.gameObject.SetActive(true);

			// The right-arrow block runs before the left-arrow block within a tap, and it turns
			// the left arrow on here.
			leftarrow.gameObject.SetActive(true);

			rightarrow.gameObject.SetActive(false);

			lock2.gameObject.SetActive(false);
			lock3.gameObject.SetActive(false);

			lock4.gameObject.SetActive(true);
			lock5.gameObject.SetActive(true);
		}



		if(leftarrow.GetScreenRect().Contains(position))
		{
			// Restores the first page; it is the exact inverse of the right-arrow block, including
			// swapping which arrow is shown.
			level1.gameObject.SetActive(true);
			level2.gameObject.SetActive(true);
			level3.gameObject.SetActive(true);
			
			level4.gameObject.SetActive(false);
			level5.gameObject.SetActive(false);

			lock2.gameObject.SetActive(true);
			lock3.gameObject.SetActive(true);

			lock4.gameObject.SetActive(false);
			lock5.gameObject.SetActive(false);

			leftarrow.gameObject.SetActive(false);

			rightarrow.gameObject.SetActive(true);

		}

	}

	void loadGame(string levelName)
	{
		// The level name travels in a static field on Loading, so it has to be set before the
		// scene change; the Loading scene reads it from there.
		Loading.levelName = levelName;
		Application.LoadLevel ("Loading");
	}


	void checkLocks()
	{
		// Swaps level N's button texture to the Resources asset "levelUnlockedN" when at least N
		// levels are unlocked and lock N is active at that moment; Resources.Load gives null for a
		// missing asset, and "as Texture2D" gives null for an asset of another type.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2 && lock2.gameObject.activeInHierarchy==true)
		{
			// Only the level button's texture changes here; the lock objects themselves stay as
			// they are.
			level2.guiTexture.texture=Resources.Load("levelUnlocked2") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3 && lock3.gameObject.activeInHierarchy==true)
		{
			level3.guiTexture.texture=Resources.Load("levelUnlocked3") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4 && lock4.gameObject.activeInHierarchy==true)
		{
			level4.guiTexture.texture=Resources.Load("levelUnlocked4") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5 && lock5.gameObject.activeInHierarchy==true)
		{
			level5.guiTexture.texture=Resources.Load("levelUnlocked5") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6 && lock6.gameObject.activeInHierarchy==true)
		{
			level6.guiTexture.texture=Resources.Load("levelUnlocked6") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=7 && lock7.gameObject.activeInHierarchy==true)
		{
			level7.guiTexture.texture=Resources.Load("levelUnlocked7") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8 && lock8.gameObject.activeInHierarchy==true)
		{
			level8.guiTexture.texture=Resources.Load("levelUnlocked8") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=9 && lock9.gameObject.activeInHierarchy==true)
		{
			level9.guiTexture.texture=Resources.Load("levelUnlocked9") as Texture2D;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10 && lock10.gameObject.activeInHierarchy==true)
		{
			level10.guiTexture.texture=Resources.Load("levelUnlocked10") as Texture2D;
		}

	}
}
