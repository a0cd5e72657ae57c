using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>One short test for each thing the player does, played as a player would.</summary>
	public class PlayTests
	{
		[Fact]
		public void StartUpShowsTheSplashUntilTheMenuAndKeepsTheServices()
		{
			var s = new Session().Do("frames 3");
			Assert.Equal("scene Splash loaded", s.Lines[0]);
			Assert.Contains("AdMobAndroid.requestInterstital(YOUR_ADMOB_INTERSTITIAL_ID)", s.Lines);
			Assert.NotNull(Session.Find("Splash"));
			s.Do("tap 1195,685", "frames 2");
			Assert.Equal("Menu", s.Scene);
			Assert.Null(Session.Find("Splash"));
			Assert.True(gameConfigs.mee);
			Assert.NotNull(Session.Find("Services"));
			s.Do("load Splash", "frames 3");
			int mark = s.Lines.Length;
			s.Do("key Escape 1");
			Assert.Single(s.Since(mark), l => l == "unity Clicked...onEscp");
			Assert.NotNull(WebViewBase.Shown);
		}

		[Fact]
		public void PromoTapOpensItsLinkAndItsCloseButtonGoesToTheMenu()
		{
			var s = new Session().Do("frames 3", "tap 640,360");
			Assert.Contains("Application.OpenURL(market://details?id=YOUR_PROMOTED_APP_ID)", s.Lines);
			Assert.Equal("Splash", s.Scene);
			s.Do("tap 1195,685");
			Assert.Contains("Analytics.gua.sendEventHit(pages, MenuAdClosed)", s.Lines);
			Assert.Single(s.Lines, l => l == "Analytics.gua.sendEventHit(pages, MenuAdClick)");
			Assert.Equal("Menu", s.Scene);
		}

		[Fact]
		public void MenuWritesFirstRunDefaultsKeepsSavedValuesAndOpensItsScreens()
		{
			var s = new Session().Do("pref Score 700").ToMenu();
			Assert.Equal(700, PlayerPrefs.GetInt(gameEnum.Score));
			Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
			Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Truck2UnLocked));
			Assert.Equal("false", PlayerPrefs.GetString(GameEnums.NoAdsDone));
			s.Do("tap lBoard");
			Assert.Equal("PlayGameServices.authenticate()", s.Lines.Last());
			s.Do("tap lBoard");
			Assert.Equal("PlayGameServices.showLeaderboard(YOUR_LEADERBOARD_ID, AllTime)", s.Lines.Last());
			s.Do("tap help");
			Assert.Equal("Store", s.Scene);
		}

		[Fact]
		public void LoadingScreenOpensTheNextSceneAfterASecond()
		{
			var s = new Session().ToMenu().Do("tap PlayBtn");
			Assert.Equal("Loading", s.Scene);
			Assert.Equal("TruckSelection", Loading.levelName);
			s.Do("frames 40");
			Assert.Equal("Loading", s.Scene);
			s.Do("frames 20");
			Assert.Equal("TruckSelection", s.Scene);
		}

		[Fact]
		public void TruckSelectionShowsTheNextTruckWithItsLockAndPlaysTheTruckShown()
		{
			var s = new Session().ToMenu().Do("load TruckSelection", "frames 80", "tap 1155,288", "frames 60");
			Assert.Equal(1, SelectCar.cartHorseIndex);
			Assert.Equal(0.5f, Session.Find("lock2").transform.position.y, 3);
			s.Do("tap PlayBtn");
			Assert.Equal("truck2", selectedBikeData.selectedbike);
			Assert.Equal("world1", Loading.levelName);
			Assert.Equal("Loading", s.Scene);
		}

		[Fact]
		public void LevelSelectPlaysLevelOneAndKeepsALockedLevelShut()
		{
			var s = new Session().ToMenu().Do("load world1", "frames 80", "tap level2");
			Assert.Equal("world1", s.Scene);
			s.Do("tap Rightarrow", "tap 188,506");
			Assert.Equal("world1", s.Scene);
			s.Do("tap Leftarrow");
			s.Do("tap level1", "frames 60");
			Assert.Equal("LEVEL1", s.Scene);
		}

		[Fact]
		public void LevelStartSpawnsTheChosenTruckRunsTheClockAndStepsTheCameraViews()
		{
			var s = new Session().ToMenu();
			selectedBikeData.selectedbike = "truck3";
			s.Do("load LEVEL3", "frames 60");
			Assert.Equal(Session.Find("Playerpos").transform.position, Session.Find("truck3(Clone)").transform.position);
			Assert.Equal(3, JControlledCar.currentlevel);
			Assert.Null(Session.Find("popups1"));
			Assert.InRange(newsmoothfollow.roundedRestSeconds, 178, 179);
			s.Do("tap cambtn");
			Assert.Equal(2, JControlledCar.camview);
			s.Do("frames 1");
			Assert.NotNull(Session.Find("driver"));
			Assert.Equal(JControlledCar.drivepos, Camera.main.transform.position);
			s.Do("tap cambtn", "tap cambtn", "tap cambtn");
			Assert.Equal(1, JControlledCar.camview);
		}

		[Fact]
		public void DriveBrakeSteerReverseAndParkSetTheWheels()
		{
			var s = new Session().ToLevel().Do("hold drive 5");
			Assert.Equal(600, Session.Wheel("RL").motorTorque);
			s.Do("hold brake 5");
			Assert.Equal(1500, Session.Wheel("FL").brakeTorque);
			Assert.Equal(0, Session.Wheel("RL").motorTorque);
			s.Do("swipe 200,200 200 0");
			Assert.True(Session.Wheel("FL").steerAngle > 5);
			s.Do("swipe gear 0 100", "hold drive 5");
			Assert.Equal(-600, Session.Wheel("RR").motorTorque);
			s.Do("swipe gear 0 -100", "swipe gear 100 0", "frames 2");
			Assert.True(swipe1.park);
			Assert.Equal(1500, Session.Wheel("RL").brakeTorque);
		}

		[Fact]
		public void TheCrowdWalksOffThenTheControlsShow()
		{
			var s = new Session().ToMenu().Do("load LEVEL1", "frames 5");
			Assert.True(JControlledCar.destmove);
			Assert.Contains("Dest is moving", s.Lines);
			Assert.Null(Session.Find("NewPlayareabtns"));
			s.Do("frames 30");
			Assert.False(JControlledCar.destmove);
			Assert.Null(Session.Find("walker"));
			Assert.NotNull(Session.Find("NewPlayareabtns"));
		}

		[Fact]
		public void ATriggerStartsTheObstacleCarWhoseTyresTurnUntilItStops()
		{
			var s = new Session().ToLevel().Do("trigger trigger2 COLLIDER", "frames 10");
			Assert.True(moveCarNow.startnow2);
			Assert.Null(Session.Find("trigger2"));
			Assert.True(wpobstacle.tyrestop);
			Assert.NotEqual(0, Session.Find("tyre1").transform.eulerAngles.z);
			s.Do("frames 200");
			Assert.False(wpobstacle.tyrestop);
			Assert.Equal(Session.Find("waypoint2").transform.position, Session.Find("obstaclecar").transform.position);
		}

		[Fact]
		public void WheelsHangAtTheirSuspensionTurnWithTheSteerAndCarryWhatHitsThem()
		{
			var s = new Session().ToLevel().Do("swipe 200,200 200 0");
			WheelCollider collider = Session.Wheel("FL");
			Transform wheel = Session.Find("FLwheel").transform;
			Assert.Equal(collider.transform.position.y - collider.suspensionDistance, wheel.position.y, 3);
			Assert.Equal(collider.steerAngle, wheel.eulerAngles.y, 1);
			s.Do("collide FLwheel cargo");
			Assert.Same(wheel, Session.Find("cargo").transform.parent);
		}

		[Fact]
		public void PauseFreezesTheLevelAndItsButtonsResumeOrRetry()
		{
			var s = new Session().ToLevel().Do("tap pausebtn");
			Assert.True(JControlledCar.gamepause);
			Assert.Equal(0, Time.timeScale);
			Assert.Equal(0, AudioListener.volume);
			s.Do("frames 2", "tap close");
			Assert.False(JControlledCar.gamepause);
			Assert.Equal(1, Time.timeScale);
			Assert.Equal(1, AudioListener.volume);
			Assert.Null(Session.Find("popups1"));
			s.Do("tap pausebtn", "frames 2", "tap retry");
			Assert.Equal(2, s.Lines.Count(l => l == "scene LEVEL1 loaded"));
			Assert.Equal(1, Time.timeScale);
		}

		[Fact]
		public void TheCountdownsEndFailsTheLevel()
		{
			var s = new Session().ToLevel().Do("frames 3950");
			Assert.True(JControlledCar.started);
			s.Do("hold drive 60");
			Assert.False(JControlledCar.started);
			Assert.Equal(0, Session.Wheel("RL").motorTorque);
			Assert.NotNull(Session.Find("popups1"));
			Assert.Contains("Unittyy Running ADActionslevelfail", s.Lines);
			Assert.Contains("can load Promo Img", s.Lines);
		}

		[Fact]
		public void TheFinishRatesTheRunSavesItAndNextPlaysTheNextLevel()
		{
			var s = new Session().ToLevel().Do("trigger COLLIDER finish", "frames 2");
			Assert.Equal("Levelcomplete", s.Scene);
			Assert.Equal(5000, PlayerPrefs.GetInt(gameEnum.Score));
			Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
			Assert.Equal(5000, Levelcomplete.levelscore);
			s.Do("frames 150", "tap nextlevel", "frames 60");
			Assert.Equal("LEVEL2", s.Scene);
			Assert.Equal("truck1", selectedBikeData.selectedbike);
		}

		[Fact]
		public void SettingsMuteFlipsTheSoundAndHomeGoesBack()
		{
			var s = new Session().ToMenu().Do("tap SettingsBtn", "frames 150", "tap mute");
			Assert.True(mute.mute1);
			Assert.Equal(0, AudioListener.volume);
			s.Do("tap mute");
			Assert.False(mute.mute1);
			Assert.Equal(1, AudioListener.volume);
			s.Do("tap home");
			Assert.Equal("Menu", s.Scene);
		}

		[Fact]
		public void TheInGamePageShowsAnInterstitialAndRequestsTheNextThirtySecondsLater()
		{
			var s = new Session().ToLevel();
			string[] shown = s.Lines.SkipWhile(l => l != "Unittyy Running ADActionsingame").ToArray();
			Assert.Contains("AdMobAndroid.displayInterstital()", shown);
			int mark = s.Lines.Length;
			s.Do("frames 1500");
			Assert.Contains("AdMobAndroid.requestInterstital(YOUR_ADMOB_INTERSTITIAL_ID)", s.Since(mark));
		}

		[Fact]
		public void BackShowsTheExitPageWhoseLinksHideItOrQuit()
		{
			var s = new Session().ToMenu().Do("key Escape 1");
			Assert.Same(Session.Find("Services").GetComponent<WebViewBehavior2>(), WebViewBase.Shown);
			s.Do("link page?choice=no");
			Assert.Null(WebViewBase.Shown);
			s.Do("tap mgames", "key Escape 1");
			Assert.Null(WebViewBase.Shown);
			s.Do("key Escape 1", "link page?choice=yes");
			Assert.Contains("Application.OpenURL(market://details?id=YOUR_EXIT_APP_ID)", s.Lines);
			Assert.True(Player.Quit);
		}

		[Fact]
		public void LevelCompleteUnlocksTheAchievementsEarned()
		{
			var s = new Session().ToLevel().Do("trigger COLLIDER finish", "frames 60");
			Assert.Contains("PlayGameServices.unlockAchievement(YOUR_ACHIEVEMENT_ID_1, True)", s.Lines);
			Assert.DoesNotContain("PlayGameServices.unlockAchievement(YOUR_ACHIEVEMENT_ID_2, True)", s.Lines);
		}

		[Fact]
		public void RateBuyAndPromoOpenTheirLinkOnce()
		{
			var s = new Session();
			gameConfigs.rateUs();
			gameConfigs.rateUs();
			gameConfigs.buyPro();
			gameConfigs.promoUs();
			gameConfigs.resetAll();
			gameConfigs.rateUs();
			gameConfigs.promoUs();
			Assert.Equal(3, s.Lines.Count(l => l == "Application.OpenURL(market://details?id=" + gameConfigs.APP_ID + ")"));
			Assert.Equal(1, s.Lines.Count(l => l == "Application.OpenURL(market://details?id=YOUR_PROMOTED_APP_ID)"));
		}

		[Fact]
		public void FollowCamerasCloseInOnTheTruckAndLookAtIt()
		{
			new Session().ToMenu().Do("load TruckSelection", "frames 300");
			Vector3 truck = Session.Find("cartHorse1").transform.position;
			camer follow = Session.Find("FollowCamera").GetComponent<camer>();
			smooth chase = Session.Find("ChaseCamera").GetComponent<smooth>();
			Assert.True(Length(follow.transform.position - (truck + follow.relCameraPos)) < 1);
			Assert.True(Length(chase.transform.position - (truck + chase.relCameraPos)) < 1);
			foreach (Transform camera in new[] { follow.transform, chase.transform })
			{
				// Looking at the truck: the camera's forward axis points along the line to it.
				Vector3 toTruck = truck - camera.position;
				Assert.True(Length(camera.rotation * Vector3.forward * Length(toTruck) - toTruck) < 0.1f * Length(toTruck));
			}
		}

		static float Length(Vector3 v) { return (float)System.Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z); }

		[Fact]
		public void TheCargoFollowsADragAndKnowsWhatItLastHit()
		{
			var s = new Session().ToLevel().Do("swipe cargo 50 0");
			Assert.Equal(5, Session.Find("cargo").transform.position.x, 3);
			s.Do("collide cargo platform");
			Assert.False(Drag.ishit);
			s.Do("collide cargo COLLIDER");
			Assert.False(Drag.ishit);
			s.Do("collide cargo base");
			Assert.True(Drag.ishit);
		}

		[Fact]
		public void MenuModelsSpinAndTheRoadTextureScrolls()
		{
			var s = new Session().ToMenu();
			Assert.NotEqual(0, Session.Find("truckModel").transform.eulerAngles.z);
			Assert.NotEqual(0, Session.Find("carModel").transform.eulerAngles.y);
			s.Do("load TruckSelection", "frames 50");
			Assert.Equal(1, Session.Find("mainRoad1").renderer.materials[0].GetTextureOffset("_MainTex").x, 1);
		}

		[Fact]
		public void TheStoresButtonGoesToTruckSelection()
		{
			var s = new Session().ToMenu().Do("load Store", "tap brake");
			Assert.Equal("Loading", s.Scene);
			Assert.Equal("TruckSelection", Loading.levelName);
		}

		[Fact]
		public void TheOtherGearKnobsFollowSwipes()
		{
			var s = new Session().ToLevel().Do("swipe swipeknob 0 100");
			Assert.Equal(128, Session.Find("swipeknob").guiTexture.pixelInset.y);
			s.Do("swipe texgearset 0 -50");
			Assert.True(changetexture.swipegear);
			Assert.Equal("Down", Session.Find("texgear").guiTexture.texture.name);
		}

		[Fact]
		public void TestFilePrintsEveryFrame()
		{
			var s = new Session().ToMenu().Do("load Store");
			int mark = s.Lines.Length;
			s.Do("frames 3");
			Assert.Equal(3, s.Since(mark).Count(l => l == "this is jordan test"));
		}
	}
}
