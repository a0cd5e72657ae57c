// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>As in Unity, a destroyed object compares equal to null and tests false.</summary>
		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object ? this == (Object)other : other == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Destruction takes effect at once here: the object tests as null and its components leave
		/// the list immediately, and no OnDestroy is sent. Unity delays destruction until after the
		/// current Update loop and calls OnDestroy.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (IsNull(obj)) return;
			if (obj is GameObject) ((GameObject)obj).DestroyTree();
			else ((Component)obj).gameObject.Remove((Component)obj);
		}

		/// <summary>
		/// Only a GameObject is accepted here, so a component throws on the cast, and a child marks
		/// its whole root to keep. Unity accepts a component too and works only on root objects,
		/// warning otherwise.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			if (IsNull(target)) return;
			Transform root = ((GameObject)target).transform;
			while (root.parent != null) root = root.parent;
			root.gameObject.keep = true;
		}

		/// <summary>
		/// Clones a GameObject with its children and components; references between them are pointed at the clones, as Unity
		/// does. The clone's behaviours get Awake at once.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			// Only a GameObject can be cloned here. Unity also instantiates a component (cloning
			// its object) or an asset, where this cast throws.
			GameObject source = (GameObject)original;
			var map = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (Object clone in map.Values)
			{
				if (clone is Component && !(clone is Transform)) Remap((Component)clone, map);
			}
			Player.WakeAll();
			return copy;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.activeSelf = source.activeSelf;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.CopyFrom(source.transform, parent);
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component k = c.Clone();
				go.Attach(k);
				map[c] = k;
			}
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		static void Remap(Component clone, Dictionary<object, Object> map)
		{
			for (Type t = clone.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!typeof(Object).IsAssignableFrom(f.FieldType)) continue;
					object value = f.GetValue(clone);
					Object mapped;
					if (value != null && map.TryGetValue(value, out mapped)) f.SetValue(clone, mapped);
				}
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool keep;
		readonly Transform ownTransform;

		public string tag { get; set; }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			ownTransform = new Transform();
			Attach(ownTransform);
			Player.Register(this);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public bool activeInHierarchy
		{
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			if (was && !value) SendToTree("OnDisable");
			activeSelf = value;
			if (!was && activeInHierarchy) Player.WakeAll();
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed) return (T)c;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string className)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (Type t in a.GetTypes())
				{
					if (t.Name == className && typeof(Component).IsAssignableFrom(t)) return AddComponent(t);
				}
			}
			Debug.LogError("AddComponent: no script named " + className);
			return null;
		}

		Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			// Unity's serializer hands a new behaviour's public GUIStyle fields new styles.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null) f.SetValue(c, new GUIStyle());
			}
			Attach(c);
			Player.WakeAll();
			return c;
		}

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		internal void Remove(Component c)
		{
			if (c is MonoBehaviour && activeInHierarchy && ((MonoBehaviour)c).enabled) Player.Call((MonoBehaviour)c, "OnDisable");
			c.destroyed = true;
			components.Remove(c);
		}

		internal void DestroyTree()
		{
			if (activeInHierarchy) SendToTree("OnDisable");
			MarkDestroyed();
			if (transform.parent != null) transform.parent.children.Remove(transform);
		}

		internal void MarkDestroyed()
		{
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children) child.gameObject.MarkDestroyed();
		}

		void SendToTree(string method)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) Player.Call((MonoBehaviour)c, method);
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.activeSelf) child.gameObject.SendToTree(method);
			}
		}

		/// <summary>Calls the method on every script of this object, with the value when it takes one.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour && !c.destroyed) Player.Call((MonoBehaviour)c, methodName, value);
			}
		}

		/// <summary>
		/// The name is matched whole here, while Unity treats a name containing '/' as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Player.Objects())
			{
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here, while Unity throws UnityException.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var found = new List<GameObject>();
			foreach (GameObject go in Player.Objects())
			{
				if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			}
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public GUITexture guiTexture { get { return owner.guiTexture; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Camera camera { get { return owner.camera; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		internal virtual Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled && !value && this is MonoBehaviour && gameObject.activeInHierarchy) Player.Call((MonoBehaviour)this, "OnDisable");
				isEnabled = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Player.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Player.FindMethod(GetType(), methodName);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}

		public void Invoke(string methodName, float time) { Player.Invoke(this, methodName, time); }

		internal override Component Clone()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Clone();
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}

	public class Coroutine
	{
	}

	public class Transform : Component
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 scale = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }

		/// <summary>Keeps the world pose when the parent changes, as Unity's parent property does.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			// World scale is not kept here: localScale stays as it was, while Unity also adjusts
			// it so the world scale stays the same.
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
			set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Rotate(Vector3 eulers) { localRot = localRot * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 inParent = localPos + localRot * Vector3.Scale(scale, point);
			return parentTransform == null ? inParent : parentTransform.TransformPoint(inParent);
		}

		Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 inParent = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
			Vector3 v = Quaternion.Inverse(localRot) * (inParent - localPos);
			return new Vector3(Divide(v.x, scale.x), Divide(v.y, scale.y), Divide(v.z, scale.z));
		}

		static float Divide(float a, float b) { return b == 0 ? 0 : a / b; }

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position, Vector3.up); }

		internal void CopyFrom(Transform source, Transform newParent)
		{
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
			localPos = source.localPos;
			localRot = source.localRot;
			scale = source.scale;
		}
	}
}
