using System;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Plays the game from commands, as a player's fingers and keys would: taps, holds, swipes, keys and frames, plus
	/// the triggers and collisions that physics would report. Screen points count from the bottom left, like
	/// Input.mousePosition.
	/// </summary>
	public class Host
	{
		const int SwipeSteps = 4;

		/// <summary>A new run: every scene and resource registered, the Splash scene loaded, output to writer (else the console).</summary>
		public static Host Boot(TextWriter output = null)
		{
			Player.Reset();
			Player.Output = output ?? Console.Out;
			Scenes.Register();
			Player.Start("Splash");
			return new Host();
		}

		public void Run(string line)
		{
			string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) return;
			try
			{
				if (!Dispatch(w)) Say("unknown command: " + line.Trim());
			}
			catch (FormatException)
			{
				Say("cannot read the numbers in: " + line.Trim());
			}
		}

		bool Dispatch(string[] w)
		{
			if (w[0] == "show" && w.Length > 1) { Show(string.Join(" ", w, 1, w.Length - 1)); return true; }
			switch (w[0] + "/" + w.Length)
			{
				case "frames/2": Frames(Int(w[1])); return true;
				case "load/2": Application.LoadLevel(w[1]); Player.Frame(); return true;
				case "tap/2": Press(w[1], 1, 0, 0); return true;
				case "hold/3": Press(w[1], Int(w[2]), 0, 0); return true;
				case "swipe/4": Press(w[1], 1, Float(w[2]), Float(w[3])); return true;
				case "key/3": Key(w[1], Int(w[2])); return true;
				case "trigger/3": Contact(w[1], w[2], true); return true;
				case "collide/3": Contact(w[1], w[2], false); return true;
				case "pref/3": Pref(w[1], w[2]); return true;
				case "link/2": Link(w[1]); return true;
			}
			return false;
		}

		static int Int(string s) { return int.Parse(s, CultureInfo.InvariantCulture); }
		static float Float(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
		static void Say(string text) { Player.Output.WriteLine(text); }

		static void Frames(int count)
		{
			for (int i = 0; i < count && !Player.Quit; i++) Player.Frame();
		}

		static GameObject Find(string name, bool activeOnly)
		{
			GameObject found = GameObject.Find(name);
			if (found == null && !activeOnly)
			{
				foreach (GameObject go in Player.Objects())
				{
					if (go.name == name) return go;
				}
			}
			if (found == null) Say("no " + (activeOnly ? "active " : "") + "object named " + name);
			return found;
		}

		/// <summary>
		/// A name is pressed at the centre of its GUITexture, where the topmost GUITexture gets the mouse messages; an
		/// object without one is pressed where the main camera shows it, and gets the messages itself.
		/// </summary>
		static bool Point(string where, out Vector2 point, out GameObject target)
		{
			point = Vector2.zero;
			target = null;
			string[] xy = where.Split(',');
			if (xy.Length == 2)
			{
				point = new Vector2(Float(xy[0]), Float(xy[1]));
				return true;
			}
			GameObject go = Find(where, true);
			if (go == null) return false;
			if (go.guiTexture != null)
			{
				point = go.guiTexture.GetScreenRect().center;
				return true;
			}
			if (Camera.main == null)
			{
				Say("no main camera shows " + where);
				return false;
			}
			point = Camera.main.WorldToScreenPoint(go.transform.position);
			target = go;
			return true;
		}

		/// <summary>One touch and mouse press held for the given frames, moving by dx, dy over the last few, then released.</summary>
		static void Press(string where, int frames, float dx, float dy)
		{
			Vector2 start, end;
			GameObject target;
			if (!Point(where, out start, out target)) return;
			Vector2 move = new Vector2(dx, dy);
			bool swiping = dx != 0 || dy != 0;
			int total = swiping ? 1 + SwipeSteps : Math.Max(frames, 1);
			Vector2 at = start;
			for (int i = 0; i < total && !Player.Quit; i++)
			{
				TouchPhase phase = i == 0 ? TouchPhase.Began : swiping ? TouchPhase.Moved : TouchPhase.Stationary;
				at = swiping ? start + move * ((float)i / SwipeSteps) : start;
				Input.SetMouse(at, true, target);
				Input.SetTouches(new Touch { position = at, fingerId = 0, phase = phase });
				Player.Frame();
			}
			end = at;
			Input.SetMouse(end, false);
			Input.SetTouches(new Touch { position = end, fingerId = 0, phase = TouchPhase.Ended });
			Player.Frame();
			Input.SetTouches();
		}

		/// <summary>The key is held for the given frames and released on the next, as tap releases.</summary>
		static void Key(string name, int frames)
		{
			KeyCode key;
			if (!Enum.TryParse(name, out key))
			{
				Say("unknown key: " + name);
				return;
			}
			Input.SetKey(key, true);
			Frames(frames);
			Input.SetKey(key, false);
			Player.Frame();
		}

		/// <summary>The message goes to a's scripts and those of its parents, as Unity tells a rigidbody of its child colliders.</summary>
		static void Contact(string a, string b, bool trigger)
		{
			GameObject first = Find(a, true), other = Find(b, true);
			if (first == null || other == null) return;
			Collider collider = other.GetComponent<Collider>();
			if (trigger && collider == null)
			{
				Say(b + " has no collider");
				return;
			}
			object value = trigger ? (object)collider : new Collision(other);
			for (Transform t = first.transform; t != null; t = t.parent)
			{
				t.gameObject.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", value);
			}
		}

		static void Pref(string key, string value)
		{
			int number;
			if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) PlayerPrefs.SetInt(key, number);
			else PlayerPrefs.SetString(key, value);
		}

		static void Link(string url)
		{
			if (WebViewBase.Shown == null) Say("no web view is shown");
			else WebViewBase.Shown.FollowLink(url);
		}

		static void Show(string name)
		{
			GameObject go = Find(name, false);
			if (go == null) return;
			Transform t = go.transform;
			string line = string.Format("{0}: active {1}, position {2}, rotation {3}", name, go.activeInHierarchy, t.position, t.eulerAngles);
			GUITexture g = go.guiTexture;
			if (g != null)
			{
				line += string.Format(", screen rect {0}, alpha {1:F2}, texture {2}", g.GetScreenRect(), g.color.a, g.texture == null ? "none" : g.texture.name);
			}
			WheelCollider wheel = go.GetComponent<WheelCollider>();
			if (wheel != null)
			{
				line += string.Format(", motor torque {0:F1}, brake torque {1:F1}, steer angle {2:F1}", wheel.motorTorque, wheel.brakeTorque, wheel.steerAngle);
			}
			Renderer renderer = go.GetComponent<Renderer>();
			if (renderer != null) line += ", texture offset " + renderer.materials[0].GetTextureOffset("_MainTex");
			if (go.GetComponent<Drag>() != null) line += ", ishit " + Drag.ishit;
			if (go.GetComponent<mute>() != null) line += ", volume " + AudioListener.volume;
			Say(line);
		}
	}
}
