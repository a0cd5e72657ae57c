// Stand-in for iTween: a small working replacement that moves, scales and fades a GameObject from where it is to a target over time, after a delay.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// One tween, added to its target. x, y, z and alpha are the targets (an axis not given stays), time and delay are in
/// seconds, and easetype is accepted but the motion is linear. When a tween begins it ends any running tween of the same
/// kind on its object.
/// </summary>
public class iTween : MonoBehaviour
{
	enum Kind { Move, Scale, Fade }

	Kind kind;
	Hashtable args;
	float time, delay, elapsed;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, Kind.Fade, args); }

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = Number("time", 1, args);
		tween.delay = Number("delay", 0, args);
	}

	static float Number(string key, float fallback, Hashtable args)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	void Update()
	{
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 0) return;
			Begin();
		}
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1 : Mathf.Clamp01(elapsed / time);
		Apply(Vector3.Lerp(from, to, t));
		if (t >= 1) Destroy(this);
	}

	void Begin()
	{
		running = true;
		foreach (Component c in gameObject.components.ToArray())
		{
			iTween other = c as iTween;
			if (other != null && other != this && other.running && other.kind == kind) Destroy(other);
		}
		if (kind == Kind.Fade)
		{
			float alpha = guiTexture != null ? guiTexture.color.a : 0;
			from = new Vector3(alpha, 0, 0);
			to = new Vector3(Number("alpha", alpha, args), 0, 0);
			return;
		}
		from = kind == Kind.Move ? transform.position : transform.localScale;
		to = new Vector3(Number("x", from.x, args), Number("y", from.y, args), Number("z", from.z, args));
	}

	void Apply(Vector3 value)
	{
		if (kind == Kind.Move) transform.position = value;
		else if (kind == Kind.Scale) transform.localScale = value;
		else if (guiTexture != null)
		{
			Color c = guiTexture.color;
			guiTexture.color = new Color(c.r, c.g, c.b, value.x);
		}
	}
}
