/*
 * Keeps one controller alive across scenes that sets up the mobile ad, rating and analytics
 * plugins, then turns page events into ad, rate and promo actions. Start subscribes to the plugin
 * callbacks and starts downloading a popup image. runActions takes a page name and runs that
 * page's action list through loadActions, and it shows or hides the popup. The static fields
 * adshowenAt and adMobsCount decide when an interstitial may show and which network shows it.
 * Update checks for taps on the popup and for the back key, and the click-once flags stop store or
 * link pages from opening twice until resetAll clears them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class gameConfigs : MonoBehaviour
{
    public static bool isLoggedinOnFacebook = false;
    public static bool haspublishpermissions = false;

    public static gameConfigs mee;

    private static AndroidJavaObject pushwoosh;
    public static bool rateClcikedOnce = false;
    public static bool promoteClickOnce = false;
    static bool mgClcikedOnce = false;
    static bool FbClcikedOnce = false;
    static bool buyProClcikedOnce = false;
    static bool gamePromoClcikedOnce = false;
    static bool gamePromoClcikedOnce2 = false;
    public static int adMobsCount = 0;
    public static bool rated;
    public static bool backClicked;
    /// <summary>
    /// This starts far below zero so the first AdMob request passes the timer check in showAbMobAd
    /// right away. That holds for any AdmobTimer under 120 seconds.
    /// </summary>
    public static float adshowenAt = -120;
	public static string APP_ID="com.daldalor.citytransporter";
    void Awake()
    {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // This object and its static flags live across scenes, and mee points to the first
        // instance: a copy from the scene loading again removes itself before it subscribes.
        if (mee && mee != this) { Destroy(gameObject); return; }
        DontDestroyOnLoad(gameObject);
        mee = this;
    }

    // Use this for initialization
    void Start()
    {
		if (LoadXML.ForMobile) {
			AdMobAndroid.init ("YOUR_ADMOB_PUBLISHER_ID");
			AdMobAndroid.requestInterstital (LoadXML.ADMOB_ID);
			AdMobAndroidManager.failedToReceiveAdEvent += failedToReceiveAdEvent;
			AdMobAndroidManager.interstitialDismissingScreenEvent += interstitialDismissingScreenEvent;
			ChartboostAndroid.init (LoadXML.CHARTBOOST_ID, LoadXML.CHARTBOOST_ID2, true);
			ChartboostAndroid.cacheInterstitial ("splash-screen");
			ChartboostAndroidManager.didCacheInterstitialEvent += didCacheInterstitialEvent;
			ChartboostAndroidManager.didFinishInterstitialEvent += didFinishInterstitialEvent;
			RateMeListener.OnRateClickedEvent += OnRateClicked;
			RateMeListener.OnRemindMeClickedEvent += OnRemindMeClicked;
        
			int timeInhour = 0;
			int timeInMinute = 0;
			int timeInSec = 1;
			// The four-argument TimeSpan takes days, hours, minutes and seconds, so these values
			// give a remind-me delay of one second.
			RateMe.setRemindMeDelay (new System.TimeSpan (timeInhour, timeInMinute, 0, timeInSec));
		}
		// Defaults are written only when a key is missing, so values saved on an earlier run are
		// kept.
		if (!PlayerPrefs.HasKey ("newgamename")) {
						PlayerPrefs.SetString ("newgamename", "somegame");
				}
		if (!PlayerPrefs.HasKey ("oldgames")) {
			PlayerPrefs.SetString ("oldgames", "alloldgames");
		}
        
        // The popup object exists only after this download succeeds. Until then menuImg is null,
        // and every use of it checks for that first.
        StartCoroutine(LoadPopup());
        
    }

    void runloc()
    {
        PushNotificationsAndroid.pushwoosh.Call("scheduleLocalNotification", "testing code..", 10);
    }

    void ResetAllPLayerPrefs()
    {
        
    }

    void UnlockAllPlayerPrefs()
    {
        
    }

    void didCacheInterstitialEvent(string location)
    {
        Debug.Log("didCacheInterstitialEvent: " + location);
    }

    void didFinishInterstitialEvent(string param)
    {
        Debug.Log("didFinishInterstitialEvent: " + param);
    }

    /// <summary>
    /// Clears the click-once guards so the store and link methods can act again. OnDisable calls
    /// this when the object is disabled.
    /// </summary>
    public static void resetAll()
    {
        rateClcikedOnce = false;
        mgClcikedOnce = false;
        FbClcikedOnce = false;
        buyProClcikedOnce = false;
        gamePromoClcikedOnce = false;
        gamePromoClcikedOnce2 = false;
    }


    public static void postOnFacebook()
    {
        Facebook_Temp.fbTemp.CallFBLogin();
    }
    public static void completionHandler(string error, object result)
    {
        if (error != null)
        {
            Debug.LogError(error);
        }
        else
        {
            Prime31.Utils.logObject(result);
        }
    }

    public static void moreGames()
    {
        if (!mgClcikedOnce)
        {
          
            WebViewTest.mee.myStart();
        }
    }
    public static void rateUs()
    {
        // Only the first call opens the store page. Later calls do nothing until resetAll clears
        // the flag.
        if (!rateClcikedOnce)
        {
            Application.OpenURL("market://details?id=com.daldalor.citytransporter");
            rateClcikedOnce = true;
        }
    }
    public static void buyPro()
    {
        if (!buyProClcikedOnce)
        {
            Application.OpenURL("market://details?id=com.daldalor.citytransporter");
            buyProClcikedOnce = true;
        }
    }
    public static void promoUs()
    {
        if (!promoteClickOnce)
        {
            
            Application.OpenURL(LoadXML.imgLinkTo);
            promoteClickOnce = true;
        }
    }
    private void failedToReceiveAdEvent(string error)
    {
    }

    private void interstitialDismissingScreenEvent()
    {
        // A new interstitial is requested 30 seconds after the last one is dismissed, so the next
        // displayInterstital call has an ad to show.
        Invoke("loadnextad", 30);
    }
    void loadnextad()
    {
        	AdMobAndroid.requestInterstital (LoadXML.ADMOB_ID);
			print("after 30sec. request for next add..");
    }
    void showAbMobAd()
    {
		Debug.Log ("---------------- showAdmobAd ------------------");
		Debug.Log ("---time::::" + Time.time + "---- delay time----" + (adshowenAt + LoadXML.AdmobTimer));
		// An ad shows only when enough time has passed since the last AdMob ad and the no-ads
		// preference is not "true". For example, with AdmobTimer 60 and the last ad at 100s, a
		// call at 150s is skipped and a call at 161s passes.
		if (Time.time > (adshowenAt + LoadXML.AdmobTimer)&&PlayerPrefs.GetString(GameEnums.NoAdsDone)!="true") {

			// The counter picks the network. With AdmobMaxReq 3, calls with counts 0 to 3 show
			// AdMob and the fifth passing call goes to Chartboost. The Chartboost branch does not
			// update adshowenAt, so the timer still measures from the last AdMob ad.
			if (adMobsCount > LoadXML.AdmobMaxReq) {
				ChartboostAndroid.showInterstitial ("splash-screen");
            
			} else {
				Debug.Log("------------ show ad from game configs --------------");
				adshowenAt=Time.time;
				AdMobAndroid.displayInterstital();
				if(Analytics.Instance)
					Analytics.gua.sendEventHit("pages", "Admobt displayedInterstital",null,-1);
			}
			// The count goes up after every call that passes the timer, whichever network showed
			// the ad.
			adMobsCount++;
			print("adMobsCount"+adMobsCount);
		}
		else Debug.Log("----------- ad display timeer is low so dont display");

    }
    void forRateCheck()
    {
        // The Escape key is the Android back button. If the web view is open, back closes it;
        // otherwise it calls myStart2. The rate callbacks below clear backClicked again.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("unity Clicked...onEscp");
            backClicked = true;
            if (WebViewTest.ismoreGamesShowing)
            {
                Debug.Log("unity Hidinggg clicked hidWebView");
                WebViewTest.mee.hidWebView();
            }
            else
            {
                Debug.Log("unity EEEEEEEEEEEEEscape clicked");
                WebViewTest.mee.myStart2();

             }
        }

    }
    public void OnRateClicked()
    {
        backClicked = false;
        Debug.Log("RateMePluginExample - Rate button clicked");
    }

    public void OnRemindMeClicked()
    {
        Debug.Log("Rate RemindMe button clicked backClicked" + backClicked);
        backClicked = false;
    }

    void OnDisable()
    {
        resetAll();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            MovementControl(Input.mousePosition);
        }

        forRateCheck();
        
    }
private int k;
private string actionn=string.Empty;

public void runActions(string actionn, int levelNo)
    {
        
        
		// On a non-mobile build no actions, ads or analytics events run.
		if(!LoadXML.ForMobile)
		{
			print("runActions..You Don't Have Mobile..?"+actionn);
			return;
		}
        
       
		print("Unittyy Running ADActions"+actionn);
     
        
        if (actionn == LoadXML.MENU_page)
        {
            loadActions(LoadXML.MENUfs);
            FlurryAndroid.logEvent("Menu");
            if (Analytics.Instance) Analytics.gua.sendEventHit("pages", "Menu", null, -1);
            // The menu page hides the popup, and the level complete and level fail pages show it,
            // if it was downloaded.
            if (menuImg)
                menuImg.SetActive(false);
            using (AndroidJavaClass mainActivity = new AndroidJavaClass("com.example.passmsg.MainActivity")) { }
        }
        else if (actionn == LoadXML.INGAME_page)
        {
			print ("prirovex InGame request Add..");
            FlurryAndroid.logEvent("InGame " + 1);
            if (Analytics.Instance) Analytics.gua.sendEventHit("pages", "InGame " + 1, null, -1);
			loadActions(LoadXML.INGAMEfs);
			using (AndroidJavaClass mainActivity = new AndroidJavaClass("com.example.passmsg.MainActivity"))
			{ mainActivity.CallStatic("hideLayout");}
            if (menuImg)
                menuImg.SetActive(false);
        }
        else if (actionn == LoadXML.LEVELCOMPLETE_page)
        {
            loadActions(LoadXML.LEVELCOMPLETEfs);
            FlurryAndroid.logEvent("LevelComplete " + 1);
            if (Analytics.Instance) Analytics.gua.sendEventHit("pages", "LevelComplete " + 1, null, -1);
            
            if (menuImg)
                menuImg.SetActive(true);

            using (AndroidJavaClass mainActivity = new AndroidJavaClass("com.example.passmsg.MainActivity"))
            { mainActivity.CallStatic("hideLayout"); }
        }
        else if (actionn == LoadXML.LEVELFAIL_page)
        {
            loadActions(LoadXML.LEVELFAILfs);
			FlurryAndroid.logEvent ("LevelFail " + levelNo);
			// LevelFail is the only page event that includes levelNo in its name; the other pages
			// log a fixed 1.
			if (Analytics.Instance)
				Analytics.gua.sendEventHit ("pages", "LevelFail " + levelNo, null, -1);

			if (menuImg)
				menuImg.SetActive (true);

			using (AndroidJavaClass mainActivity = new AndroidJavaClass ("com.example.passmsg.MainActivity")) {
				mainActivity.CallStatic ("hideLayout");
			}
        }
        else
        {
			// Any name that matches no page is logged as a generic action event, such as
			// "Action_shop_1" for "shop".
			FlurryAndroid.logEvent("Action_" + actionn+"_" + 1);
            if (Analytics.Instance) Analytics.gua.sendEventHit("Action ",actionn, null, -1);
        }


    }
  	private void loadActions(List<string> allActions)
    {
		// Runs the configured actions in list order. An entry that matches none of the four action
		// names is skipped. This loop uses the fields k and actionn, not locals.
		for (k=0; k < allActions.Count;k++) {
				actionn=allActions[k];
				
				Debug.Log("unity Run Action****************"+actionn);
					print("chart boost should come 1.................."+menu.showedtimes);
		if (actionn == LoadXML.ACTION_Admob) {
			showAbMobAd ();
		}else if (actionn == LoadXML.ACTION_Chart) {
						// Chartboost from an action list shows only once menu.showedtimes is above
						// 2 and ads have not been turned off.
						if(menu.showedtimes>2&&PlayerPrefs.GetString(GameEnums.NoAdsDone)!="true")
						{
			   				ChartboostAndroid.showInterstitial ("splash-screen");
							print("chart boost should come 2.................."+menu.showedtimes);
						}
				} else if (actionn == LoadXML.ACTION_Rate) {
						RateMe.askToRate (APP_ID, "Congratulationsss..", "Please rate 3D BALL BALANCE and Play Next Level!", "Rate",null,"Cancle");
				} else if (actionn == LoadXML.ACTION_Promo) {
						print("can load Promo Img");
						 Instantiate (Resources.Load ("PromoSet"));
				}
		
				
		}
	        
    }

    private GameObject menuImg;
    IEnumerator LoadPopup()
    {
        Debug.Log("----- IEnumerator LoadImage----:imgg");
        WWW www2 = new WWW("https://s3-us-west-2.amazonaws.com/igamesfiles/htmlfiles/images/ads/popupad.jpg");
        yield return www2;
        if (www2.error == null)
        {
            // The popup object is kept across scene loads so runActions can show it on later
            // pages. It starts hidden.
            menuImg = new GameObject();
            DontDestroyOnLoad(menuImg);
            menuImg.AddComponent("GUITexture");
            // With a zero scale, the legacy GUITexture gets its size from pixelInset alone. This
            // gives a square 18% of the screen width, for example 230.4 pixels on a
            // 1280-pixel-wide screen, placed at viewport point (0.78, 0.38).
            menuImg.transform.localScale = Vector3.zero;
            menuImg.guiTexture.pixelInset = new Rect(0, 0, (Screen.width * 0.18f), (Screen.width * 0.18f));
            menuImg.transform.position = new Vector3(0.78f, 0.38f, 11);
            menuImg.guiTexture.texture = www2.texture;
            menuImg.SetActive(false);
        }
        else
        {
            print("prirovex popup png NOT loaded=");
        }
    }

    void OnLevelWasLoaded(int level)
    {
        // The popup is hidden on these two scenes even if a level event turned it on.
        if ((Application.loadedLevelName == "LoadingScene" || Application.loadedLevelName == "cartMenu") && menuImg)
            menuImg.SetActive(false);

    }

    void MovementControl(Vector2 position)
    {

        // A tap counts only while the popup is downloaded and visible. The release point is tested
        // against the popup's screen rectangle, and a hit logs an event and opens the click page.
        if (menuImg && menuImg.guiTexture && menuImg.activeInHierarchy)
        {

            if (menuImg.guiTexture.GetScreenRect().Contains(position))
            {
                Analytics.gua.sendEventHit("pages", "popupadclick", null, -1);
                Application.OpenURL("https://s3-us-west-2.amazonaws.com/igamesfiles/htmlfiles/popupclick.html");
            }
        }

    }
}
