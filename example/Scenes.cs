/*
 * Register gives Player one builder method per scene name and gives Resources one factory per
 * resource name, so scenes and prefabs are made in code when they are asked for. Each builder
 * makes its objects through Obj, which places an object and can parent it, or through Gui, which
 * also gives it a GUITexture. The builder then wires scripts to one another through their public
 * fields. Truck and Wheel build the truck prefabs that the truck1 to truck5 factories return.
 * Scripts such as JControlledCar look objects up by these exact name strings, so a renamed object
 * breaks them.
 */
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Every scene the scripts load, built in code as the Unity editor's scenes would be: GameObjects with the names the
	/// scripts find, the scripts added and their public fields set as the inspector would. GUITextures have zero scale,
	/// a viewport position and an authored pixelInset size; art is a blank placeholder. Buttons sit where no two of one
	/// screen overlap once its tweens have ended.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Host.Boot calls this after Player.Reset and before Player.Start("Splash"), so every
		/// scene and resource name is already known when the first scene is asked for.
		/// </summary>
		public static void Register()
		{
			Player.AddScene("Splash", Splash);
			Player.AddScene("Menu", Menu);
			Player.AddScene("Loading", Loading);
			Player.AddScene("TruckSelection", TruckSelection);
			Player.AddScene("world1", World1);
			// All ten level names share one builder and no level number is passed in;
			// JControlledCar.Awake parses it back from the loaded scene's name, so LEVEL7 gives 7.
			for (int n = 1; n <= 10; n++) Player.AddScene("LEVEL" + n, Level);
			Player.AddScene("Levelcomplete", LevelComplete);
			Player.AddScene("settingsnew", Settings);
			Player.AddScene("Store", Store);

			foreach (string name in new[] { "promo", "Up", "Down" }) Resources.Register(name, () => Blank(name));
			for (int n = 2; n <= 10; n++)
			{
				// The name is declared inside the loop body so that each lambda captures its own
				// variable; capturing n would leave every factory reading 11, its value after the
				// loop ends.
				string name = "levelUnlocked" + n;
				Resources.Register(name, () => Blank(name));
			}
			Resources.Register("ALLSTAR4_2", () => new Font { name = "ALLSTAR4_2" });
			Resources.Register("PromoSet", () => new GameObject("PromoSet"));
			for (int n = 1; n <= 5; n++)
			{
				// These are the names selectedBikeData.selectedbike holds; each factory call runs
				// Truck and builds a new prefab.
				string name = "truck" + n;
				Resources.Register(name, () => Truck(name));
			}
		}

		static Texture2D Blank(string name) { return new Texture2D(1, 1) { name = name }; }

		/// <summary>
		/// localPosition is set after parenting, so x, y and z are relative to the parent; with no
		/// parent they are the world position.
		/// </summary>
		static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.parent = parent.transform;
			go.transform.localPosition = new Vector3(x, y, z);
			return go;
		}

		/// <summary>
		/// With zero scale a GUITexture is drawn at its pixelInset size alone, at the viewport
		/// point x, y, from 0 to 1 counted from the bottom left. Its z orders the layers, and
		/// Host.Point sends a press to the topmost one. Values outside 0 to 1, such as -0.3 or 1.2,
		/// leave an element off screen until something moves it.
		/// </summary>
		static GUITexture Gui(string name, float x, float y, float width, float height, float z = 1, GameObject parent = null)
		{
			GameObject go = Obj(name, x, y, z, parent);
			go.transform.localScale = Vector3.zero;
			GUITexture t = go.AddComponent<GUITexture>();
			t.texture = Blank(name);
			// Width and height are sizes on a 1280 wide layout; GUIUtils.FindAndFit multiplies
			// them by Screen.width / 1280, so on a 640 wide screen a 200 by 90 inset becomes 100
			// by 45.
			t.pixelInset = new Rect(0, 0, width, height);
			return t;
		}

		static void Splash()
		{
			GUITexture splash = Gui("Splash", 0, 0, 1280, 720, 0);
			// The splash script is handed the GUITexture on its own object.
			splash.gameObject.AddComponent<SplasLoading>().SplasScreen = splash;
			GameObject services = Obj("Services");
			// LoadXML is added before the scripts that read the statics it fills.
			services.AddComponent<LoadXML>();
			services.AddComponent<gameConfigs>();
			services.AddComponent<GSConfig>();
			services.AddComponent<WebViewTest>();
			services.AddComponent<WebViewBehavior>();
			services.AddComponent<WebViewBehavior2>();
			services.AddComponent<Analytics>();
			Obj("Promo").AddComponent<ImageLoaderDaldalor>();
		}

		static void Menu()
		{
			Gui("MenuBg", 0, 0, 1280, 720, 0);
			Gui("Title", 0.2f, 1.2f, 760, 148);
			Gui("carText", 0.198f, 0.798f, 400, 60);
			// PlayBtn sits at z 2, above the row of buttons at z 1 that share its starting height
			// of -0.3.
			Gui("PlayBtn", 0.452f, -0.3f, 200, 90, 2);
			Gui("SettingsBtn", 0.354f, -0.3f, 120, 90);
			Gui("mgames", 0.466f, -0.3f, 120, 90);
			Gui("help", 0.584f, -0.3f, 120, 90);
			Gui("lBoard", 1.2f, 0.92f, 70, 50);
			Gui("Achivements", -0.2f, 0.92f, 70, 50);
			Gui("Google", 0.056f, 1.4f, 200, 60);
			Obj("menu").AddComponent<menu>();
			Obj("truckModel", 0, 0, 10).AddComponent<RotateTruck>();
			carRevolveAnim spinner = Obj("carModel", 5, 0, 10).AddComponent<carRevolveAnim>();
			spinner.y = 1;
			spinner.z = 0.5f;
		}

		static void Loading()
		{
			Obj("Loading").AddComponent<Loading>().wheelTexture = Blank("wheel");
		}

		static void TruckSelection()
		{
			Gui("title", 0.3f, 0.85f, 500, 80);
			Gui("home", -0.2f, 0.85f, 100, 80);
			Gui("PlayBtn", 0.78f, 0.06f, 200, 90);
			Gui("help", -0.2f, -0.2f, 120, 80);
			Gui("mgames", 0.87f, 0.78f, 142, 142);
			Gui("fbshare", 0.4f, 0.02f, 150, 80);
			for (int n = 2; n <= 5; n++) Gui("lock" + n, 0.5f, 1.5f, 200, 200, 3);
			GameObject road = Obj("mainRoad1", 0, 0, 0);
			// Only mainRoad1 gets a Renderer and MaterialMover; Host's show command reports the
			// texture offset of any object that has a Renderer.
			road.AddComponent<Renderer>();
			road.AddComponent<MaterialMover>();
			Obj("mainRoad2", 0, 0, 1000);
			Obj("mainRoad3", 20, 0, 0);
			Obj("mainRoad4", 20, 0, 1000);
			GameObject[] trucks = new GameObject[5];
			trucks[0] = Obj("cartHorse1", 1.121f, 50.9f, 25.036f);
			// Trucks 2 to 5 all start at the same far point, while cartHorse1 is placed where both
			// follow cameras are pointed at it.
			for (int i = 1; i < 5; i++) trucks[i] = Obj("cartHorse" + (i + 1), 9, 40.17f, -608);
			GameObject cam = Obj("Main Camera", 0, 60, -20);
			// Camera.main finds a camera by this tag, and Host.Point needs Camera.main to turn a
			// 3D object into a screen point for tap.
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
			camer follow = Obj("FollowCamera", 0, 80, -60).AddComponent<camer>();
			follow.player = trucks[0].transform;
			follow.relCameraPos = new Vector3(18, 5, -10);
			smooth chase = Obj("ChaseCamera", 20, 80, 60).AddComponent<smooth>();
			chase.player = trucks[0].transform;
			SelectCar select = Obj("SelectCar").AddComponent<SelectCar>();
			select.cartHorse1 = trucks[0];
			select.cartHorse2 = trucks[1];
			select.cartHorse3 = trucks[2];
			select.cartHorse4 = trucks[3];
			select.cartHorse5 = trucks[4];
		}

		static void World1()
		{
			Gui("BG", 0, 0, 1280, 720, 0);
			Gui("board", 0.1f, 0.2f, 1000, 450);
			Gui("lvltext", 0.29f, 0.85f, 400, 60);
			Gui("mgames", 0.204f, -0.3f, 150, 80);
			for (int n = 1; n <= 10; n++)
			{
				// Buttons run five to a row, 0.17 apart: level7 gives (7 - 1) % 5 = 1, so x =
				// 0.27, and n > 5 puts it on the lower row at y 0.36.
				Gui("level" + n, 0.1f + 0.17f * ((n - 1) % 5), n <= 5 ? 0.62f : 0.36f, 120, 120, 2);
			}
			Gui("completetext", 0.2f, -0.5f, 700, 300);
			Gui("title", 0.12f, 1.1f, 800, 120);
			Gui("home", 0.02f, -0.3f, 106, 106);
			Gui("facebook", 0.75f, -0.3f, 256, 90);
			Gui("innerbox", 0.01f, -0.9f, 900, 650);
			Gui("leveltext", 0.335f, 1.1f, 440, 130);
			Gui("lBorad", 0.82f, -0.3f, 98, 96);
			Gui("google", 0.632f, -0.3f, 256, 60);
			Gui("Achievements", 0.9f, -0.3f, 98, 96);
			for (int n = 2; n <= 10; n++)
			{
				// Lock n uses the same x as level n. For n of 6 to 10 it also takes the same y,
				// 0.36, and at z 3 it lies over the level button at z 2, so a tap there reaches
				// the lock. Locks 2 to 5 start off screen at y -0.3.
				Gui("lock" + n, 0.1f + 0.17f * ((n - 1) % 5), n <= 5 ? -0.3f : 0.36f, 160, 128, 3);
			}
			Gui("Leftarrow", 0.02f, 0.45f, 58, 58, 2);
			Gui("Rightarrow", 0.94f, 0.45f, 58, 58, 2);
			Obj("world1").AddComponent<world1>();
		}

		/// <summary>LEVEL1 to LEVEL10: the same layout; newsmoothfollow spawns the chosen truck and sets the countdown from the scene's name.</summary>
		static void Level()
		{
			GameObject cam = Obj("Main Camera", 0, 30, -40);
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
			newsmoothfollow follow = cam.AddComponent<newsmoothfollow>();
			// This Load finds the font only because Register has added the ALLSTAR4_2 factory.
			follow.myGameFont = Resources.Load("ALLSTAR4_2") as Font;
			Obj("camview1", 0, 25, -30);
			Gui("driver", 0, 0, 1280, 720, 0);
			Obj("Playerpos", 0, 0, 0);
			Gui("HelpPop", 0.3f, 0.5f, 500, 200, 4);
			Gui("pausebtn", 0.9f, 0.85f, 80, 80);
			Gui("cambtn", 0.8f, 0.85f, 80, 80);

			GameObject controls = Obj("controls");
			multitouch pedals = controls.AddComponent<multitouch>();
			// controls sits at the origin, so the drive and brake children keep the same viewport
			// positions as unparented ones would.
			pedals.GDrivee = Gui("drive", 0.9f, 0.1f, 100, 180, 1, controls);
			pedals.Gbrake = Gui("brake", 0.8f, 0.1f, 100, 120, 1, controls);
			controls.AddComponent<steerworking>().wheelTexture = Blank("steeringwheel");

			GameObject playArea = Obj("NewPlayareabtns");
			GUITexture knob = Gui("gear", 0.62f, 0.05f, 85, 85, 2, playArea);
			swipe1 stick = knob.gameObject.AddComponent<swipe1>();
			stick.gear = knob;
			stick.gearset = Gui("gearset", 0.62f, 0.05f, 182, 232, 1, playArea);

			GameObject popups = Obj("popups1");
			popups.AddComponent<pausescreen>();
			Gui("pauseText", 0.2f, 0.3f, 400, 100, 6, popups);
			foreach (string button in new[] { "retry", "home", "mute", "mgames" }) Gui(button, 0.2f, 0.3f, 120, 120, 6, popups);
			// GameObject.Find only returns active objects. The lookup works here because popups1
			// is still active while the scene is built; newsmoothfollow hides it later.
			GameObject.Find("mute").AddComponent<mute>();
			Gui("close", 0.2f, 0.3f, 80, 80, 6, popups);

			foreach (int n in new[] { 1, 2, 3, 4, 5, 6, 10 })
			{
				// Trigger n sits 10 * n along z, so trigger3 is at z 30 and trigger10 at z 100.
				// The numbers match the moveCarNow flags that wpobstacle.flagUp reads.
				GameObject trigger = Obj("trigger" + n, 0, 0, 10 * n);
				trigger.AddComponent<Collider>();
				trigger.AddComponent<moveCarNow>();
			}

			GameObject obstacle = Obj("obstaclecar", 20, 0, 40);
			wpobstacle driver = obstacle.AddComponent<wpobstacle>();
			// A startflag of 2 makes this obstacle wait for moveCarNow.startnow2; any value other
			// than 1 to 6 or 10 leaves it standing.
			driver.startflag = 2;
			driver.speed = 10;
			driver.waypoints = new[] { Obj("waypoint1", 10, 0, 40).transform, Obj("waypoint2", 0, 0, 45).transform };
			// The first two tyres get x -1 and the last two x 1, and tyres at even i get z 1.5
			// while the others get -1.5; tyre1 is at (-1, 0.5, 1.5).
			for (int i = 0; i < 4; i++) Obj("tyre" + (i + 1), i < 2 ? -1 : 1, 0.5f, i % 2 == 0 ? 1.5f : -1.5f, obstacle).tag = "tyre";
			obstacle.AddComponent<tyrerotate>();

			GameObject walker = Obj("walker", -5, 0, 5);
			walker.tag = "obstacle";
			walker.AddComponent<Animation>();
			charmoving crowd = walker.AddComponent<charmoving>();
			crowd.speed = 10;
			crowd.Child1 = Obj("Child1", -1, 0, 0, walker);
			crowd.Child1.AddComponent<Animation>();
			crowd.Child2 = Obj("Child2", 1, 0, 0, walker);
			Obj("dest1", -10, 0, 5);
			// JControlledCar.OnTriggerEnter ends a running level when it meets an object named
			// finish; Host's trigger command sends it that message.
			Obj("finish", 0, 0, 100).AddComponent<Collider>();

			// The cargo starts 2 units above the platform. Host's show command reports Drag.ishit
			// for it because it carries Drag.
			GameObject cargo = Obj("cargo", 0, 32, -20);
			cargo.AddComponent<Collider>();
			cargo.AddComponent<Drag>();
			Obj("platform", 0, 30, -20).AddComponent<Collider>();
			Obj("base", 5, 30, -20).AddComponent<Collider>();

			GUITexture swipeKnob = Gui("swipeknob", 0.45f, 0.2f, 128, 128, 2);
			swipeKnob.gameObject.AddComponent<swipe>().gear = swipeKnob;
			changetexture gearbox = Obj("gearbox").AddComponent<changetexture>();
			// texgear is given the same zero scale as Gui's objects, but it has no GUITexture.
			gearbox.gear = Obj("texgear", 0.3f, 0.05f, 3);
			gearbox.gear.transform.localScale = Vector3.zero;
			gearbox.gearset = Gui("texgearset", 0.3f, 0.05f, 116, 256, 2);
		}

		/// <summary>A truck prefab: JControlledCar on the root, its body, collider, driver's seat, four WheelColliders and four wheels.</summary>
		static GameObject Truck(string name)
		{
			// The root is made directly rather than through Obj, so it has no parent and keeps the
			// default position.
			GameObject root = new GameObject(name);
			JControlledCar car = root.AddComponent<JControlledCar>();
			Obj("truck", 0, 1, 0, root);
			Obj("COLLIDER", 0, 1, 0, root).AddComponent<Collider>();
			car.driverpos = Obj("driverpos", -0.5f, 2.5f, 1, root).transform;
			car.frontLeft = Wheel("FL", -1, 1.5f, root);
			car.frontRight = Wheel("FR", 1, 1.5f, root);
			car.rearLeft = Wheel("RL", -1, -1.5f, root);
			car.rearRight = Wheel("RR", 1, -1.5f, root);
			return root;
		}

		static WheelCollider Wheel(string name, float x, float z, GameObject root)
		{
			// The collider and its visible wheel are siblings at the same spot, so FL comes with
			// FLwheel, and wheelalign1.corresponding ties the two together.
			WheelCollider collider = Obj(name, x, 0.5f, z, root).AddComponent<WheelCollider>();
			Obj(name + "wheel", x, 0.5f, z, root).AddComponent<wheelalign1>().corresponding = collider;
			return collider;
		}

		static void LevelComplete()
		{
			Gui("BG", 0, 0, 1280, 720, 0);
			Gui("title", 0.12f, 1.1f, 320, 72);
			Gui("innerbox", 0.01f, 0.079f, 950, 650);
			Gui("lvltext", 0.15f, 0.2f, 730, 256);
			Gui("leveltext", 0.306f, 0.896f, 400, 60);
			Gui("board", 0.17f, 0.22f, 800, 300);
			Gui("home", 0.24f, -0.3f, 150, 100, 2);
			Gui("retry", 0.38f, -0.3f, 150, 100, 2);
			Gui("mgames", 0.52f, -0.3f, 150, 100, 2);
			Gui("nextlevel", 0.66f, -0.3f, 150, 100, 2);
			Gui("lBorad", 0.27f, -0.3f, 100, 80, 2);
			Gui("google", 0.08f, -0.3f, 200, 60, 2);
			Gui("Achievements", 0.014f, -0.3f, 80, 80, 2);
			Gui("InviteFb", 0.38f, -0.3f, 150, 80, 2);
			Gui("fb", 0.8f, 0.1f, 150, 80, 2);
			// The stars at z 3 draw over the board and boxes below them.
			Gui("1star", 0.01f, 0.059f, 120, 120, 3);
			Gui("2star", 0.204f, 0.11f, 120, 120, 3);
			Gui("3star", 0.31f, 0.059f, 120, 120, 3);
			Levelcomplete screen = Obj("Levelcomplete").AddComponent<Levelcomplete>();
			screen.Sound_Star1 = Obj("Sound_Star1");
			screen.Sound_Star2 = Obj("Sound_Star2");
			screen.Sound_Star3 = Obj("Sound_Star3");
			// Each star sound gets its AudioSource after being assigned to the screen's fields, so
			// those fields hold the objects that carry the sources.
			foreach (GameObject sound in new[] { screen.Sound_Star1, screen.Sound_Star2, screen.Sound_Star3 }) sound.AddComponent<AudioSource>();
			screen.scoreFont = Resources.Load("ALLSTAR4_2") as Font;
		}

		static void Settings()
		{
			Gui("BG", 0, 0, 1280, 720, 0);
			Gui("board", 0.17f, -0.5f, 700, 400);
			Gui("settingsTitle", 0.376f, 1.1f, 320, 72);
			Gui("home", 1.2f, 0.63f, 80, 80, 2);
			// As in the levels, the settings mute button carries its own mute script, and a tap on
			// it flips mute.mute1.
			Gui("mute", 1.2f, 0.51f, 80, 80, 2).gameObject.AddComponent<mute>();
			// The column of buttons at x 1.2 starts off screen to the right, stepping down from y
			// 0.63 to 0.263.
			Gui("mgames", 1.2f, 0.39f, 80, 80, 2);
			Gui("fb", 1.2f, 0.263f, 80, 80, 2);
			Gui("gplus", 0.3f, 0.1f, 200, 40);
			Gui("setting", 0.05f, 0.9f, 100, 60);
			Gui("vehicle", 0.05f, 0.1f, 640, 554);
			Gui("google", 0.86f, 0.18f, 256, 60);
			Gui("innerbox", 0.01f, 0.05f, 950, 650);
			Gui("lvltext", 0.26f, 0.3f, 512, 284);
			Gui("lBorad", 0.88f, 0.7f, 134, 180);
			Gui("Achievements", 0.64f, 0.7f, 134, 180);
			Gui("copyright", 0.64f, 0.23f, 640, 53);
			Obj("settingsnew").AddComponent<settingsnew>();
		}

		static void Store()
		{
			Gui("brake", 0.4f, 0.4f, 200, 100);
			Obj("Store").AddComponent<gear>();
			Obj("testFile").AddComponent<testFile>();
		}
	}
}
