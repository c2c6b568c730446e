// Replacement for the iTween tweening plug-in, written from this project's calls: Hash, ScaleTo, Pause, PutOnPath and PointOnPath.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutElastic }

	Vector3 from;
	Vector3 to;
	float duration;
	float elapsed;
	EaseType ease;
	bool paused;

	/// <summary>Pairs of name and value.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			h[args[i]] = args[i + 1];
		}
		return h;
	}

	/// <summary>Tweens the local scale's x and y to the values given over "time" seconds; a running tween of the object restarts from where it is.</summary>
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		iTween t = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		t.from = target.transform.localScale;
		t.elapsed = 0;
		t.paused = false;
		t.to = new Vector3(Value(args, "x", t.from.x), Value(args, "y", t.from.y), t.from.z);
		t.duration = Value(args, "time", 1);
		t.ease = args["easetype"] is EaseType e ? e : EaseType.linear;
	}

	static float Value(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	/// <summary>Pauses every running tween.</summary>
	public static void Pause()
	{
		foreach (iTween t in FindObjectsOfType<iTween>())
		{
			t.paused = true;
		}
	}

	void Update()
	{
		if (paused)
		{
			return;
		}
		elapsed += Time.deltaTime;
		float k = Math.Min(elapsed / duration, 1);
		transform.localScale = from + (to - from) * (ease == EaseType.easeOutElastic ? OutElastic(k) : k);
		if (k >= 1)
		{
			Destroy(this);
		}
	}

	static float OutElastic(float k)
	{
		return k >= 1 ? 1 : 1 - MathF.Pow(2, -10 * k) * MathF.Cos(k * 20.9f);
	}

	public static void PutOnPath(GameObject target, Vector3[] path, float percent)
	{
		target.transform.position = PointOnPath(path, percent);
	}

	/// <summary>The point at percent (0 the first node, 1 the last) along a Catmull-Rom curve through the nodes.</summary>
	public static Vector3 PointOnPath(Vector3[] path, float percent)
	{
		int last = path.Length - 1;
		if (last < 1)
		{
			return path[0];
		}
		int i = Math.Clamp((int)MathF.Floor(percent * last), 0, last - 1);
		float u = percent * last - i;
		Vector3 a = i > 0 ? path[i - 1] : 2 * path[0] - path[1];
		Vector3 b = path[i];
		Vector3 c = path[i + 1];
		Vector3 d = i + 2 <= last ? path[i + 2] : 2 * path[last] - path[last - 1];
		return 0.5f * ((-a + 3 * b - 3 * c + d) * (u * u * u) + (2 * a - 5 * b + 4 * c - d) * (u * u) + (c - a) * u + 2 * b);
	}
}
