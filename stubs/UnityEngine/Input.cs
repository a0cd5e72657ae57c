// Stand-in for Unity's Input, Touch and GUI: the host sets the mouse, touches and keys of each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		UpArrow = 273,
		DownArrow = 274,
		Escape = 27
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public int fingerId { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static Vector3 mouse;
		static bool held, wasHeld;
		static GameObject hostTarget, mouseTarget;
		static HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
		static Touch[] touchList = new Touch[0];

		public static bool multiTouchEnabled { get; set; }
		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !lastKeys.Contains(key); }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
		public static Touch GetTouch(int index) { return touchList[index]; }

		/// <summary>
		/// For the host: where the mouse is this frame and whether its button is down. A press picks the object that gets
		/// OnMouseDown, OnMouseDrag and OnMouseUp: target when given, else the topmost GUITexture under the mouse.
		/// </summary>
		public static void SetMouse(Vector2 position, bool pressed, GameObject target = null)
		{
			mouse = position;
			held = pressed;
			if (pressed && !wasHeld) hostTarget = target;
		}

		/// <summary>For the host: the touches of this frame.</summary>
		public static void SetTouches(params Touch[] list) { touchList = list; }

		/// <summary>For the host: whether a key is held this frame.</summary>
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed) keys.Add(key);
			else keys.Remove(key);
		}

		internal static void Reset()
		{
			mouse = Vector3.zero;
			held = wasHeld = false;
			hostTarget = mouseTarget = null;
			keys.Clear();
			lastKeys.Clear();
			touchList = new Touch[0];
		}

		internal static void SendMouseMessages()
		{
			if (GetMouseButtonDown(0))
			{
				mouseTarget = hostTarget ?? TopmostUnderMouse();
				if (mouseTarget) mouseTarget.SendMessage("OnMouseDown", null);
			}
			else if (held)
			{
				if (mouseTarget) mouseTarget.SendMessage("OnMouseDrag", null);
			}
			else if (GetMouseButtonUp(0))
			{
				if (mouseTarget) mouseTarget.SendMessage("OnMouseUp", null);
				mouseTarget = null;
			}
		}

		static GameObject TopmostUnderMouse()
		{
			GameObject top = null;
			foreach (GameObject go in Player.Objects())
			{
				GUITexture t = go.guiTexture;
				if (t == null || !t.enabled || !go.activeInHierarchy || !t.HitTest(mouse)) continue;
				if (top == null || go.transform.position.z > top.transform.position.z) top = go;
			}
			return top;
		}

		internal static void EndFrame()
		{
			wasHeld = held;
			lastKeys = new HashSet<KeyCode>(keys);
		}
	}

	/// <summary>Immediate-mode GUI. Nothing is drawn; a button reports the release of the mouse inside its rect.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; }

		/// <summary>True in the frame the mouse button is released inside position; GUI rects count y from the top.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle, pivot = pivotPoint };
		}
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}
}
