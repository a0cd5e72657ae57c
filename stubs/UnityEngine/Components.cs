// Stand-in for Unity's components, assets, physics queries, WWW and the Android bridge: values only, no rendering, physics or sound.
using System;
using System.IO;

namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>The transform's viewport position and scale, widened by pixelInset, in screen pixels.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w - s.x * w / 2 + pixelInset.x, p.y * h - s.y * h / 2 + pixelInset.y,
				s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	/// <summary>
	/// Maps world to screen plainly: ten pixels a unit around the camera's position, screen centre on the camera, depth
	/// along z. Rotation and field of view are not used.
	/// </summary>
	public class Camera : Behaviour
	{
		const float PixelsPerUnit = 10;

		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Player.Objects())
				{
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.camera != null) return go.camera;
				}
				return null;
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) * PixelsPerUnit + Screen.width / 2f, (position.y - c.y) * PixelsPerUnit + Screen.height / 2f, position.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - Screen.width / 2f) / PixelsPerUnit + c.x, (position.y - Screen.height / 2f) / PixelsPerUnit + c.y, position.z + c.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), Vector3.forward);
		}
	}

	public struct Ray
	{
		internal Vector3 origin, direction;

		internal Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Transform transform { get; set; }
	}

	/// <summary>No colliders are simulated, so a ray hits nothing.</summary>
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			return false;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>The values a vehicle script sets and reads; nothing is simulated.</summary>
	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;
		public float rpm;
		public float steerAngle;
		public float motorTorque;
		public float brakeTorque;
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };
	}

	public class Material : Object
	{
		Vector2 offset;

		public void SetTextureOffset(string propertyName, Vector2 value) { offset = value; }
		public Vector2 GetTextureOffset(string propertyName) { return offset; }
	}

	public enum WrapMode
	{
		Loop = 2
	}

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;

		public void Play() { }
	}

	public class AudioSource : Behaviour
	{
		public void Play() { }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Font : Object
	{
	}

	public class TextAsset : Object
	{
		internal TextAsset(string text) { this.text = text; }

		public string text { get; private set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A download: a file path or file: URL is read for real; this machine has no network, so any other URL fails at once.</summary>
	public class WWW
	{
		public WWW(string url)
		{
			string path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
			if (url.Contains("://") && !url.StartsWith("file://")) error = "no network: " + url;
			else if (!File.Exists(path)) error = "file not found: " + path;
			else
			{
				texture = new Texture2D(1, 1) { name = Path.GetFileNameWithoutExtension(path) };
			}
		}

		public string error { get; private set; }
		public Texture2D texture { get; private set; }
	}

	/// <summary>A Java object on the Android side: each call is printed.</summary>
	public class AndroidJavaObject : IDisposable
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			Player.Log(className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public void CallStatic(string methodName, params object[] args) { Call(methodName, args); }
	}
}
