using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>A new run of the game from the Splash scene, played through example/'s command runner, its output kept.</summary>
	sealed class Session
	{
		readonly StringWriter output = new StringWriter();
		readonly Host host;

		public Session()
		{
			// The game's own statics outlive a run, as they would outlive a scene: put back their first values.
			menu.showedtimes = 0;
			gameConfigs.adMobsCount = 0;
			gameConfigs.adshowenAt = -120;
			gameConfigs.resetAll();
			gameConfigs.promoteClickOnce = false;
			WebViewTest.ismoreGamesShowing = false;
			mute.mute1 = false;
			selectedBikeData.selectedbike = null;
			host = Host.Boot(output);
		}

		public Session Do(params string[] commands)
		{
			foreach (string command in commands) host.Run(command);
			return this;
		}

		/// <summary>Closes the promo and waits for the menu's buttons to slide in.</summary>
		public Session ToMenu() { return Do("frames 3", "tap 1195,685", "frames 110"); }

		/// <summary>Plays level n from the menu until the crowd has walked off and the controls show.</summary>
		public Session ToLevel(int n = 1) { return ToMenu().Do("load LEVEL" + n, "frames 40"); }

		public string[] Lines { get { return output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToArray(); } }

		/// <summary>The lines printed since the given count of lines.</summary>
		public string[] Since(int mark) { return Lines.Skip(mark).ToArray(); }

		public string Scene { get { return Application.loadedLevelName; } }

		public static GameObject Find(string name) { return GameObject.Find(name); }
		public static WheelCollider Wheel(string name) { return Find(name).GetComponent<WheelCollider>(); }
	}
}
