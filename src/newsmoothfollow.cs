/*
 * Runs the driving camera and level countdown. Start sets the time limit from the scene name,
 * spawns the selected truck at Playerpos and starts the help popup timing. FixedUpdate reads
 * JControlledCar.camview each step and either lerps to a fixed view object, sits at the driver
 * position or orbits the target with Cam. OnGUI draws the remaining time while
 * JControlledCar.started is true and calls LevelFail when it reaches zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
// This camera smoothes out rotation around the y-axis and height.

public class newsmoothfollow : MonoBehaviour {
	
	
	public static int totalLoadCount = 0;
	
	
	// The target we are following
	public Transform Player1;
	// The distance in the x-z plane to the target
	
	private float distance = 21.0f;
	// the height we want the camera to be above the target
	private float height = 18.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public float smooth1=6f;
	
	
	public Vector3 relCameraPos;
	private float relCameraPosMag;
	private Vector3 newPos;
	public static bool isnotReset=true;
	int camviewvalue;
	
	public Vector3 camview1;
	Vector3 driverposition;
	
	Quaternion driverot;
	GUITexture drivertex;
	
	GameObject truck;
	public static string selectedtruck;
	GameObject playerpos;
	
	public string[] loads;

    float xval, xdashval, ydashval, zval;

	
	void Awake()
	{
		print("asdflkajsf;kla" + JControlledCar.currentlevel );
		
	}
	
	GameObject camview1obj;
	
	
	/// <summary>
	/// TimeForLevels must run before anything reads countDownSeconds, and ResetTimer sets the time
	/// the countdown is measured from.
	/// </summary>
	void Start() {
		
		
		TimeForLevels();
		camview1obj=GameObject.Find("camview1");
		
		
		
				
		StartCoroutine(wait(2.0f));
		
		
		ResetTimer();
		drivertex = GameObject.Find("driver").guiTexture;
		
		drivertex.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		drivertex.gameObject.SetActive(false);
		
		playerpos=GameObject.Find("Playerpos");
		
		// When no truck has been chosen, the prefab named "truck1" under Resources is spawned.
		selectedtruck=selectedBikeData.selectedbike;
		if(selectedtruck==null)
		{
			selectedtruck="truck1";
		}
			
		truck=Instantiate(Resources.Load(selectedtruck)) as GameObject;
			
		JControlledCar.popups1.gameObject.SetActive(false);
		truck.transform.position=playerpos.transform.position;
		truck.transform.rotation=playerpos.transform.rotation;
		
		Player1= GameObject.Find("truck").transform;
		
			myFont = Resources.Load("ALLSTAR4_2") as Font;
			
			if(gameConfigs.mee)
			{
				print("IN GAME ADD CALLING..!!!");
				gameConfigs.mee.runActions(LoadXML.INGAME_page,JControlledCar.currentlevel);
			}
	}
	
	/// <summary>
	/// For its first sec seconds smooth1 is 2 instead of 6, so SmoothLookAt turns more slowly right
	/// after the level loads.
	/// </summary>
	IEnumerator wait(float sec)
	{
		smooth1=2.0f;
		yield  return new WaitForSeconds(sec);
		smooth1=6.0f;
		
		if(JControlledCar.HelpPop){
			iTween.FadeTo(JControlledCar.HelpPop.gameObject, iTween.Hash("alpha",1, "time", 1, "delay", 0.2, "easetype", "easeincubic"));
		StartCoroutine(waitToRemoveHelp());
		}
		
	}
	
	IEnumerator waitToRemoveHelp()
	{
		
		yield  return new WaitForSeconds(5.0f);
				
		iTween.FadeTo(JControlledCar.HelpPop.gameObject, iTween.Hash("alpha",0, "time", 1, "delay", 0.2, "easetype", "easeincubic"));
		
	}
	
	
	
	void FixedUpdate()
	{
		
		
	
	camviewvalue=JControlledCar.camview;
	
	driverposition=JControlledCar.drivepos;
	driverot=JControlledCar.driverrotation;
	
	
		// Any camview value other than 1 to 4 leaves the camera where it is. Inside FixedUpdate,
		// Time.deltaTime returns the fixed timestep.
		if(camviewvalue==1)
		{
			
			
			this.transform.position=Vector3.Lerp(this.transform.position,camview1obj.transform.position,2.0f*Time.deltaTime);
			
			drivertex.gameObject.SetActive(false);	
			
			
		}	
		else if(camviewvalue==2)
		{
			
			Cam();
			
			drivertex.gameObject.SetActive(true);
			camview1=driverposition;
			
			// Cam has already set the rotation with LookAt; only its position is replaced by the
			// driver position.
			this.transform.position=driverposition;
			camera.fieldOfView=60.0f;
			
		}
		else if(camviewvalue==3)
		{
			
			Cam();
			
			// Cam above already used the previous height and distance, so these values take effect
			// from the next step, and SmoothLookAt then replaces Cam's rotation.
			height=21.0f;
			distance=23.0f;
			SmoothLookAt();
			drivertex.gameObject.SetActive(false);
			
		}
		
		else if(camviewvalue==4)
		{
			Cam();
			
			
			height=20.0f;
			distance=20.0f;
			SmoothLookAt();
			drivertex.gameObject.SetActive(false);
			
		}
		
		
		
		
		
			
		// Five points from the offset position up to a spot relCameraPosMag above the target, at
		// fractions 0, 0.25, 0.5, 0.75 and 1.
		Vector3 rel = Player1.position + relCameraPos;
		Vector3 currentMaxPos = Player1.position + Vector3.up * relCameraPosMag;
		
		Vector3[] checkPts = new Vector3[5];
	
		checkPts[0] = rel;
		
		checkPts[1] = Vector3.Lerp(rel, currentMaxPos, 0.25f);
	
		checkPts[2] = Vector3.Lerp(rel, currentMaxPos, 0.5f);
	
		checkPts[3] = Vector3.Lerp(rel, currentMaxPos, 0.75f);
	
		checkPts[4] = currentMaxPos;
		
		for (int i=0; i < checkPts.Length; i++)
		
		{
			
			// ViewingPosCheck returns true for any point, so the loop stores checkPts[0] in newPos
			// and stops on the first pass.
			if (ViewingPosCheck(checkPts[i])) 
			
				break;
			
		}
		
		
        
		
	}
	
	bool ViewingPosCheck(Vector3 checkPos) {
		
newPos = checkPos;
return true;
	}


    private void xfun(float buttonwidth, float buttonheight)
    {
        xval = buttonwidth / buttonheight;
    }

    private void xdashfun(float buttonwidth, float pageres, float minscreen)
    {
        xdashval = (buttonwidth * minscreen) / pageres;
    }

    private void ydashfun(float minscreen, float xdashval)
    {
        ydashval = minscreen / xdashval;
    }

    private void zfun()
    {
        zval = xval * ydashval;
    }

    /// <summary>
    /// Same arithmetic as the menu sizing: ydashval ends up as pageres / buttonwidth and zval as
    /// pageres / buttonheight.
    /// </summary>
    private void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
    {
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }
    
	
	
	
	
	
	/// <summary>
	/// The aim point is 10 units along world +z from the target, not along the truck's heading, and
	/// each step turns the camera by a fraction of smooth1 * deltaTime.
	/// </summary>
	void SmoothLookAt() {
    
	Vector3 aimPoint = new Vector3(Player1.position.x,Player1.position.y,Player1.position.z + 10);
	
    // Determine the target rotation.  This is the rotation if the transform looks at the target point.
    Vector3 relativePos = aimPoint - this.transform.position;
    Quaternion target = Quaternion.LookRotation(relativePos, Vector3.up);

    // Smoothly rotate towards the target point.
    this.transform.rotation = Quaternion.Lerp(this.transform.rotation, target, smooth1 * Time.deltaTime);
	}
	
	
	public static float startTime;
	public static float restSeconds;
	public static int roundedRestSeconds;
	int displaySeconds;
	int displayMinutes;
	int countDownSeconds;
	string text;
	public Font myGameFont;
	public GUIStyle myGUIStyle;
	
	void OnGUI()
	{
		
		myGUIStyle.font=myGameFont;
		myGUIStyle.normal.textColor = Color.white;
		
		myStyle.font = myFont;
        myStyle.normal.textColor = Color.white;
        myStyle.fontSize = Screen.width / 40;

		
		if (JControlledCar.started)
        {
			
		// Elapsed time is counted from the last ResetTimer, not from when started became true, so
		// time spent before the start also uses up the limit.
		float countDown = Time.time - startTime;
		restSeconds = countDownSeconds - countDown;
		if (restSeconds <= 60 && restSeconds > 60 - Time.deltaTime)
            print("One Minute Left");

		if (restSeconds <= 0)				
        {
            ResetTimer();
            JControlledCar.LevelFail();

        }


        // Ceiling rounding shows a partial second as a whole one: with 80 s and 15.3 s elapsed,
        // restSeconds is 64.7, rounded to 65, shown as "01:05".
        roundedRestSeconds = Mathf.CeilToInt(restSeconds);
        displaySeconds = Math.Abs(roundedRestSeconds % 60);
        displayMinutes = Math.Abs(roundedRestSeconds / 60);

        text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);

		GUI.Label(new Rect(Screen.width/5.5f, (Screen.height/20),(Screen.width/3), (Screen.height/3)), text, myStyle);
			
		
        }

		
	
	}
	
	/// <summary>
	/// Static and public, so any code can restart the countdown from the current time.
	/// </summary>
	public static void ResetTimer()
	{
	 startTime = Time.time;
	}
	
	
	private GUIStyle myStyle = new GUIStyle();
	 Font myFont;
	
	
	
	void Cam()
	{
			if (!Player1)
			return;
        
		// With the yaw offset by 175 degrees, currentRotation * forward points almost opposite the
		// truck's heading, so subtracting it places the camera about distance units ahead of the
		// truck, 5 degrees off its axis, looking back at it.
		float wantedRotationAngle = Player1.eulerAngles.y - 175;
		float wantedHeight = Player1.position.y + height;
		  
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		   
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		   
		// Damp the height
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		   
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		   
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = Player1.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		   
		// Always look at the target
		
		
		
		transform.position=new Vector3(transform.position.x-0.09f,currentHeight-0.4f,transform.position.z+1.0f);   
		
		this.transform.LookAt(Player1);		
	}
	
	/// <summary>
	/// Exact scene-name matches only; for any other scene countDownSeconds keeps its default of 0,
	/// so the level fails as soon as JControlledCar.started is true.
	/// </summary>
	void TimeForLevels()
	{
		if(Application.loadedLevelName == "LEVEL1"){
				countDownSeconds=80;
		}
		if(Application.loadedLevelName == "LEVEL2"){
				countDownSeconds=120;
		}
		if(Application.loadedLevelName == "LEVEL3"){
				countDownSeconds=180;
		}
		if(Application.loadedLevelName == "LEVEL4"){
				countDownSeconds=260;
		}
		if(Application.loadedLevelName == "LEVEL5"){
				countDownSeconds=230;
		}
		if(Application.loadedLevelName == "LEVEL6"){
				countDownSeconds=300;	
		}
		if(Application.loadedLevelName == "LEVEL7"){
				countDownSeconds=300;
		}
		if(Application.loadedLevelName == "LEVEL8"){
				countDownSeconds=380;
		}
		if(Application.loadedLevelName == "LEVEL9")	{
			
			countDownSeconds=260;
		}
		
		
		if(Application.loadedLevelName == "LEVEL10"){
			countDownSeconds = 320;
		}
		
		
	}
	
}
