/*
 * A vehicle-selection screen and a splash-screen keeper. Start finds the GUI textures and scene
 * objects by name, sizes each button from its scene pixel inset through buttoncalculations, and
 * starts iTween entrance tweens. Each frame, Update does three things: it returns vehicles that
 * passed z 150 to cartHorseStartPos, scrolls four road pieces one unit toward negative z and wraps
 * them, and sends clicks to MovementControl, which loads scenes. OnGUI draws next and prev buttons
 * that step the static cartHorseIndex, tween vehicles and lock objects in and out, and read
 * PlayerPrefs unlock values. SplasLoading keeps a full-screen splash alive across scene loads
 * until the Menu scene is loaded.
 */
using UnityEngine;
public class SelectCar : MonoBehaviour
{
	/// <summary>
	/// Only x is read, as the home button's tween target. GUITexture objects are placed in viewport
	/// units, so 0.04 is 4% of the screen width from the left.
	/// </summary>
	private Vector3 _lvlcomtxtpos=new Vector3 (0.04f,0.2f,1);
	private Vector3 startBtnpos = new Vector3(0.78f, 0.06f, 1);
	/// <summary>
	/// Viewport target for the help button's slide-in tween in Start.
	/// </summary>
	private Vector3 _helpPos = new Vector3(0.13f, 0.02f, 1);

	private int increase = 30;
	private RaycastHit hit = new RaycastHit();
	private Ray ray = new Ray();
	public static int clickCount;
	/// <summary>
	/// Each buttoncalculations call overwrites the shared ydashval and zval, so every pixelInset
	/// assignment must come right after its own call.
	/// </summary>
	private void Start ()
	{
		mGames = GameObject.Find ("mgames").guiTexture;
		// Square, a ninth of the screen width on each side, for example 142 by 142 on a 1280-wide
		// screen.
		mGames.pixelInset=new Rect(0,0,Screen.width/9,Screen.width/9);
		
		title = GameObject.Find("title").guiTexture;
		// The inset set in the scene is read here, before it is replaced below, so it acts as the
		// design size.
		buttoncalculations(title.gameObject.guiTexture.pixelInset.width, 
		title.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		// The result is width = Screen.width * insetWidth / 1280 and height = Screen.width *
		// insetHeight / 1280. For example, a 200x100 inset gives xval 2, xdashval 75, ydashval 6.4
		// and zval 12.8, which is 200x100 on a 1280-wide screen and 100x50 on a 640-wide one.
		title.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		backBg = GameObject.Find("home").guiTexture;
		buttoncalculations(backBg.gameObject.guiTexture.pixelInset.width,
		backBg.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		backBg.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		startBtnNs = GameObject.Find("PlayBtn").guiTexture;
		buttoncalculations(startBtnNs.gameObject.guiTexture.pixelInset.width, 
		startBtnNs.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		startBtnNs.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		help = GameObject.Find("help").guiTexture;
		buttoncalculations(help.gameObject.guiTexture.pixelInset.width,
		help.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		help.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		
		// Slides the help button to _helpPos after a one-second delay.
		iTween.MoveTo (help.gameObject, iTween.Hash ("x", _helpPos.x, "y", _helpPos.y, "time", 0.3,
		                                             "delay", 1, "easetype", "easeOutQuint"));
		
		// Only x is tweened, so the home button keeps its scene y.
		iTween.MoveTo (backBg.gameObject, iTween.Hash ("x", _lvlcomtxtpos.x, "time", 0.5,
		                                               "delay", 0.8, "easetype", "easeOutQuint"));
	
		iTween.FadeTo (title.gameObject, iTween.Hash ("alpha", 1, "time", 0.3, "delay", 0.2, 
		                                              "easetype", "easeOutQuint"));
		iTween.ScaleTo (title.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.3, "delay", 0.2,
		                                               "easetype", "easeOutQuint"));
		// Being static, the index would otherwise keep the selection from an earlier visit, while
		// the vehicles start in their scene layout.
		cartHorseIndex = 0;
		
		// GameObject.Find returns null when no active object has the name, and Update uses these
		// without checks, so all four must exist and be active.
		mainRoad1 = GameObject.Find ("mainRoad1");
		mainRoad2 = GameObject.Find ("mainRoad2");
		mainRoad3 = GameObject.Find ("mainRoad3");
		mainRoad4 = GameObject.Find ("mainRoad4");
		
		fbShareButton = GameObject.Find ("fbshare");
		buttoncalculations(fbShareButton.gameObject.guiTexture.pixelInset.width,
		fbShareButton.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		// fbShareButton is a GameObject, so the inset is set through its GUITexture component.
		fbShareButton.guiTexture.pixelInset = new Rect (0, 0, Screen.width / ydashval, Screen.width / zval);
		
		// There is no lock for the first vehicle; locks 2 to 5 belong to indices 1 to 4.
		lockTex2 = GameObject.Find ("lock2");
		lockTex3 = GameObject.Find ("lock3");
		lockTex4 = GameObject.Find ("lock4");
		lockTex5 = GameObject.Find ("lock5");
	}
	/// <summary>
	/// Zero-based index of the vehicle on show. OnGUI keeps it in the range 0 to 4, and
	/// MovementControl turns it into a vehicle name.
	/// </summary>
	public static int cartHorseIndex = 0;
	/// <summary>
	/// The next button is drawn only while the index is below totalBikes - 1, which is 4.
	/// </summary>
	int totalBikes = 5;
	void Update ()
	{
		// OnGUI sends a departing vehicle to z 250 or beyond. Once past 150, it is put back at
		// cartHorseStartPos (z -608).
		if (cartHorse1.transform.position.z >= 150) {
			cartHorse1.transform.position = cartHorseStartPos;
		}
		if (cartHorse2.transform.position.z >= 150) {
			cartHorse2.transform.position = cartHorseStartPos;
		}
		if (cartHorse3.transform.position.z >= 150) {
			cartHorse3.transform.position = cartHorseStartPos;
		}
		if (cartHorse4.transform.position.z >= 150) {
			cartHorse4.transform.position = cartHorseStartPos;
		}
		if (cartHorse5.transform.position.z >= 150) {
			cartHorse5.transform.position = cartHorseStartPos;
		}

		if (Input.GetMouseButtonDown (0)) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform.name == "nxt") {
					if (cartHorseIndex < 5) {

					}
				}
				
			}
		}



		// Each road piece moves one unit per frame, not scaled by deltaTime, so the scroll speed
		// follows the frame rate. For example, mainRoad1 at z -134.5 moves to -135.5, and on the
		// next frame the check below sends it to 206.
		if (mainRoad1.transform.position.z > (-135)) {
			mainRoad1.transform.localPosition = new Vector3 (mainRoad1.transform.position.x,
			                                                 mainRoad1.transform.position.y,
			                                                 mainRoad1.transform.position.z - 1);
		}
		// Uses <= so that it catches exactly the frame the branch above stops moving the piece.
		if (mainRoad1.transform.position.z <= (-135)) {
			mainRoad1.transform.localPosition = new Vector3 (mainRoad1.transform.position.x,
			                                                 mainRoad1.transform.position.y,
			                                                 206);
		}
		// mainRoad2 and mainRoad4 use far longer ranges than mainRoad1 and mainRoad3: this one
		// runs from 2484.773 down to -1426.
		if (mainRoad2.transform.position.z > (-1426)) {
			mainRoad2.transform.localPosition = new Vector3 (mainRoad2.transform.position.x,
			                                                 mainRoad2.transform.position.y,
			                                                 mainRoad2.transform.position.z - 1);
		}
		if (mainRoad2.transform.position.z <= (-1426)) {
			mainRoad2.transform.localPosition = new Vector3 (mainRoad2.transform.position.x, 
			                                                 mainRoad2.transform.position.y, 
			                                                 2484.773f);
		}
		if (mainRoad3.transform.position.z > (-130)) {
			mainRoad3.transform.localPosition = new Vector3 (mainRoad3.transform.position.x, 
			                                                 mainRoad3.transform.position.y, 
			                                                 mainRoad3.transform.position.z - 1);
		}
		if (mainRoad3.transform.position.z <= (-130)) {
			mainRoad3.transform.localPosition = new Vector3 (mainRoad3.transform.position.x,
			                                                 mainRoad3.transform.position.y,
			                                                 206);
		}
		if (mainRoad4.transform.position.z > (-1269)) {
			mainRoad4.transform.localPosition = new Vector3 (mainRoad4.transform.position.x, 
			                                                 mainRoad4.transform.position.y,
			                                                 mainRoad4.transform.position.z - 1);
		}
		if (mainRoad4.transform.position.z <= (-1269)) {
			mainRoad4.transform.localPosition = new Vector3 (mainRoad4.transform.position.x, 
			                                                 mainRoad4.transform.position.y, 
			                                                 2626.2f);
		}



		// Only the frame of the press is handled, so a held press fires no button twice.
		if (Input.GetMouseButtonDown (0)) {
			// The mouse position is a Vector3; passing it as a Vector2 drops z and leaves screen
			// pixels.
			MovementControl (Input.mousePosition);

		}
	}

	/// <summary>
	/// The button checks are independent ifs, not else-ifs. Each rect is tested against the same
	/// pixel position.
	/// </summary>
	void MovementControl (Vector2 position)
	{
		
		// GetScreenRect and Input.mousePosition both use pixels with the origin at the
		// bottom-left, so they can be compared directly.
		if (backBg.GetScreenRect ().Contains (position)) {
			Application.LoadLevel ("Menu");
		}

		if (startBtnNs.GetScreenRect ().Contains (position)) {

			// Both static values must be set before LoadLevel so that the Loading scene can read
			// them. For example, index 2 gives "truck3".
			Loading.levelName = "world1";
			selectedBikeData.selectedbike = "truck" + (cartHorseIndex + 1);
			
			Application.LoadLevel ("Loading");
			print ("ppppppppppppppppppppppp");
		}

		if (mGames.GetScreenRect ().Contains (position)) {
		}
		// The help texture opens the Store scene.
		if (help.GetScreenRect ().Contains (position)) {
			Application.LoadLevel ("Store");
		}
		


	}
	/// <summary>
	/// Aspect ratio of the design inset, width over height.
	/// </summary>
	private float xval;
	private void xfun(float buttonwidth,float buttonheight)
	{
		xval=buttonwidth/buttonheight;
	}
	private float xdashval;
	/// <summary>
	/// The button width rescaled from pageres to minscreen, for example 200 * 480 / 1280 = 75.
	/// </summary>
	private void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval=(buttonwidth*minscreen)/pageres;
	}
	private float ydashval;
	/// <summary>
	/// Substituting xdashval gives pageres / buttonwidth, so minscreen cancels out.
	/// </summary>
	private void ydashfun(float minscreen,float xdashval)
	{
		ydashval=minscreen/xdashval;
	}
	private float zval;
	/// <summary>
	/// Equals pageres / buttonheight. It needs xval and ydashval from the same buttoncalculations
	/// call.
	/// </summary>
	private void zfun()
	{
		zval=xval*ydashval;
	}


	/// <summary>
	/// The four steps must run in this order because each reads fields the earlier ones wrote. The
	/// caller reads ydashval and zval right after this call.
	/// </summary>
	private void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{


		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}

	public string selectedCar;
	public Color selectedOverColor;
	public GUIStyle prev;
	public GUIStyle next;
	public GameObject cartHorse1;
	public GameObject cartHorse2;
	public GameObject cartHorse3;
	public GameObject cartHorse4;
	public GameObject cartHorse5;
	private GameObject mainRoad1;
	private GameObject mainRoad2;
	private GameObject mainRoad3;
	private GameObject mainRoad4;
	private GUITexture backBg;
	private GUITexture mGames;
	private GUITexture title;
	private GUITexture help;
	public static GUITexture startBtnNs;
	GameObject lockTex2;
	GameObject lockTex3;
	GameObject lockTex4;
	GameObject lockTex5;
	private static GameObject fbShareButton;
	public GameObject Bikes;
	private int[] numbers = new int[] { 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 10000, 12000, 15000, 20000 };
	private float[] num = new float[4];
	
	 /// <summary>
	 /// The point Update returns departed vehicles to.
	 /// </summary>
	 Vector3 cartHorseStartPos = new Vector3(9, 40.17f, -608);
	
	/// <summary>
	/// OnGUI may run several times a frame, but GUI.Button returns true only for the click event,
	/// so each click moves the index once. GUI rects use a top-left origin; the next button sits at
	/// x = Screen.width / 1.15, for example 1113 on a 1280-wide screen.
	/// </summary>
	void OnGUI ()
	{
		// The inner check against 4 repeats this limit.
		if (cartHorseIndex < totalBikes - 1) {
			if (GUI.Button(new Rect(Screen.width / 1.15f, Screen.height / 1.85f, Screen.width / 15, Screen.width / 15),"",next)) {

				if (cartHorseIndex < 4) {
					// The new index picks the transition. The newly shown vehicle is tweened to
					// the display spot, and the previous one is sent far up z, where Update
					// recycles it.
					cartHorseIndex++;
					if(cartHorseIndex == 1){
					
						print ("...........");
						iTween.MoveTo(cartHorse2, iTween.Hash("x", -9.6821f, "y", 21.648, "z", 26.47f, "time", 1));
						iTween.MoveTo(cartHorse1, iTween.Hash("x", 9, "y", 50, "z", 250, "time", 1));
						
						

						// Vehicle 2 unlocks through a string flag equal to "true", while vehicles
						// 3 to 5 use LevelsUnlocked thresholds. In the else branch, y 0.5 centres
						// the lock on screen, and y 1.5 elsewhere puts a lock above the top edge.
						if(PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true" && lockTex2.gameObject.activeInHierarchy)
						{
							lockTex2.SetActive(false);
							print("Truck 2Unlocked 1111");
						}
						else
						{
							iTween.MoveTo(lockTex2, iTween.Hash("x", 0.5f, "y", 0.5f,"z", 26.47f, "time", 1));
							print("Truck 1locking 111");
						}
					}
					else if(cartHorseIndex == 2){
						// Moves the previous vehicle's lock off screen before the next one is
						// handled.
						iTween.MoveTo(lockTex2, iTween.Hash("x", 0.5f, "y", 1.5f,"z", 26.47f, "time", 1));
						
						iTween.MoveTo(cartHorse3, iTween.Hash("x", -9.74, "y",22.648, "z",  128.45, "time", 1));
						iTween.MoveTo(cartHorse2, iTween.Hash("x", 9, "y", 25, "z", 250, "time", 1));


						// PlayerPrefs.GetInt returns 0 for a missing key, so vehicle 3 stays
						// locked until LevelsUnlocked reaches 4. Vehicles 4 and 5 need more than 5
						// and more than 7.
						if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3 && lockTex3.gameObject.activeInHierarchy)
						{
							lockTex3.SetActive(false);
						}
						else{
							iTween.MoveTo(lockTex3, iTween.Hash("x", 0.5f, "y", 0.5f,"z", 26.47f, "time", 3));
						}
					}
					else if(cartHorseIndex == 3){
						iTween.MoveTo(cartHorse4, iTween.Hash("x", -23.94, "y", 22.648, "z", 66.5, "time", 1));
						iTween.MoveTo(cartHorse3, iTween.Hash("x", 9, "y", 25, "z", 350, "time", 1));
						
						
						
						
						if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5 && lockTex4.gameObject.activeInHierarchy)
						{
							lockTex4.SetActive(false);
						}
						else{
							iTween.MoveTo(lockTex4, iTween.Hash("x", 0.5f, "y", 0.5f,"z", 26.47f, "time", 1));
							iTween.MoveTo(lockTex3, iTween.Hash("x", 0.5f, "y", 1.5f,"z", 26.47f, "time", 1));
						}
					}
					else if(cartHorseIndex == 4){
						iTween.MoveTo(cartHorse5, iTween.Hash("x", -47.5, "y", 43.684, "z", 40.5, "time", 1));
						iTween.MoveTo(cartHorse4, iTween.Hash("x", 9, "y", 25, "z", 350, "time", 1));
						
						
						
						
						if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7 && lockTex5.gameObject.activeInHierarchy)
						{
							lockTex5.SetActive(false);
						}
						else{
							iTween.MoveTo(lockTex5, iTween.Hash("x", 0.5f, "y", 0.5f,"z", 26.47f, "time", 1));
							Debug.Log("4 th lock");
							iTween.MoveTo(lockTex4, iTween.Hash("x", 0.5f, "y", 1.5f,"z", 26.47f, "time", 1));
						}
					}
				}
			}
		}
		// The prev button is drawn only when there is an earlier vehicle to return to.
		if (cartHorseIndex > 0) {
			if (GUI.Button(new Rect(Screen.width / 9.2f, Screen.height / 1.85f, Screen.width / 15, Screen.width / 15), "\t", prev)) {

				if (cartHorseIndex > 0) {
					// After the decrement, the index names the vehicle brought back, and the one
					// that was showing is sent off up z.
					cartHorseIndex--;
					if(cartHorseIndex == 3){
						
						iTween.MoveTo(cartHorse4, iTween.Hash("x", -23.51, "y", 25.9, "z", 63.81, "time", 1));
						iTween.MoveTo(cartHorse5, iTween.Hash("x", 9, "y", 50.304, "z", 283, "time", 1));
						
						

						if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7 && lockTex5.gameObject.activeInHierarchy)
						{
							lockTex5.SetActive(false);
						}
						else{
							iTween.MoveTo(lockTex5, iTween.Hash("x", 0.5f, "y", 1.5f,"z", 26.47f, "time", 1));
							iTween.MoveTo(lockTex4, iTween.Hash("x", 0.5f, "y", 0.5f,"z", 26.47f, "time", 1));
						}
					} else if(cartHorseIndex == 2){
						iTween.MoveTo(cartHorse3, iTween.Hash("x", -8.51, "y", 25.9, "z", 134.036, "time", 1));
						iTween.MoveTo(cartHorse4, iTween.Hash("x", 9, "y", 25, "z", 283, "time", 1));
						 
						if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5 && lockTex4.gameObject.activeInHierarchy)
						{
							lockTex4.SetActive(false);
						}
						else{
							iTween.MoveTo(lockTex3, iTween.Hash("x", 0.5f, "y", 0.5f,"z", 26.47f, "time", 1));
							iTween.MoveTo(lockTex4, iTween.Hash("x", 0.5f, "y", 1.5f,"z", 26.47f, "time", 1));
						}
					}
					else if(cartHorseIndex == 1){
						iTween.MoveTo(lockTex2, iTween.Hash("x", 0.5f, "y", 0.5f,"z", 26.47f, "time", 1));
						iTween.MoveTo(cartHorse2, iTween.Hash("x", -7.12, "y", 25.9, "z", 25.036, "time", 1));
						iTween.MoveTo(cartHorse3, iTween.Hash("x", 9, "y", 25, "z", 383, "time", 1));
					
						
						
						if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3 && lockTex3.gameObject.activeInHierarchy)
						{						
							lockTex3.SetActive(false);
						}
						else{							
							iTween.MoveTo(lockTex3, iTween.Hash("x", 0.5f, "y", 1.5f,"z", 26.47f, "time", 1));
						}
					}
					else if(cartHorseIndex == 0){
						iTween.MoveTo(cartHorse1, iTween.Hash("x", 1.121, "y", 50.9, "z", 25.036, "time", 1));
						iTween.MoveTo(cartHorse2, iTween.Hash("x", 25.86, "y", 25, "z", 283, "time", 1));
						
						
						
						// Returning to index 0 either disables lock 2 or moves it off screen to y
						// 1.5.
						if(PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true" && lockTex2.gameObject.activeInHierarchy)
						{						
							lockTex2.SetActive(false);
							print("Truck 2Unlocked 222");
						}
						else{							
							iTween.MoveTo(lockTex2, iTween.Hash("x", 0.5f, "y",1.5f,"z", 26.47f, "time", 1));
							print("Truck 2locking 222");
						}
					}
				}
			}
		}
	}

}
/// <summary>
/// Stretches a splash texture over the whole screen and keeps it through scene loads until Menu is
/// reached.
/// </summary>
public class SplasLoading : MonoBehaviour
{
	public GUITexture SplasScreen;
	private void Start ()
	{
		SplasScreen.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		// Without this, the splash object would be destroyed by the first scene load.
		DontDestroyOnLoad (gameObject);
	}

	private void Update ()
	{
		// Checked every frame, so the splash goes away on the first frame in which Menu is the
		// loaded level.
		if (Application.loadedLevelName == "Menu") {
			Destroy (gameObject);
		}
	}
}
