// Stand-in for Unity's engine (plain, written for this project): the host side that Unity itself would be.
// It runs the frame loop, loads scenes through the host's builder, and takes the pointer and keys.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public struct Drawing
		{
			public Texture texture;
			public Rect rect;
			public float angle;
		}

		/// <summary>Builds the named scene's objects; set by the host.</summary>
		public static Action<string> SceneBuilder;

		internal static readonly List<Drawing> drawn = new List<Drawing>();
		static readonly List<(double due, Object owner, Action act)> timers = new List<(double, Object, Action)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>What OnGUI drew in the last frame.</summary>
		public static IReadOnlyList<Drawing> Drawn { get { return drawn; } }

		public static string Playing(Animation animation)
		{
			return animation.playing;
		}

		public static Rect ScreenRect(GUITexture texture)
		{
			return texture.ScreenRect;
		}

		public static void PointerDown(Vector2 at)
		{
			Input.pointer = at;
			Input.held = true;
			Input.pressed = true;
		}

		public static void PointerMove(Vector2 to)
		{
			Input.pointer = to;
			Input.moved = true;
		}

		public static void PointerUp()
		{
			Input.held = false;
			Input.released = true;
		}

		public static void KeyDown(KeyCode key)
		{
			Input.keysDown.Add(key);
		}

		/// <summary>Every object goes, then the builder makes the named scene.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject go in GameObject.live.ToArray())
			{
				go.DestroyNow();
			}
			timers.Clear();
			touching.Clear();
			drawn.Clear();
			Application.levelToLoad = null;
			Application.loadedLevelName = name;
			Time.sinceLevelLoad = 0;
			Debug.Log("scene: " + name + " loaded");
			SceneBuilder?.Invoke(name);
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Time.frame); i > 0; i--)
			{
				Frame();
			}
		}

		/// <summary>One frame: Start, Update, collisions, Invoke and Destroy timers, OnGUI, then a pending scene load.</summary>
		public static void Frame()
		{
			Time.now += Time.deltaTime;
			Time.sinceLevelLoad += Time.deltaTime;
			foreach (MonoBehaviour b in Scripts())
			{
				if (!b.started && b.isActiveAndEnabled)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Scripts())
			{
				if (b.started && b.isActiveAndEnabled)
				{
					Call(b, "Update");
				}
			}
			Collide();
			for (int next = NextDue(); next >= 0; next = NextDue())
			{
				var t = timers[next];
				timers.RemoveAt(next);
				if (t.owner)
				{
					Safely(t.act);
				}
			}
			drawn.Clear();
			foreach (MonoBehaviour b in Scripts())
			{
				GUI.angle = 0;
				if (b.started && b.isActiveAndEnabled)
				{
					Call(b, "OnGUI");
				}
			}
			Input.pressed = Input.released = Input.moved = false;
			Input.keysDown.Clear();
			if (Application.levelToLoad != null)
			{
				LoadScene(Application.levelToLoad);
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.live.ToArray())
			{
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour b)
					{
						found.Add(b);
					}
				}
			}
			return found;
		}

		/// <summary>OnCollisionEnter goes to both objects on the frame their boxes start to overlap.</summary>
		static void Collide()
		{
			List<Collider> all = Collider.Live();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
			{
				for (int j = i + 1; j < all.Count; j++)
				{
					if (all[i].Overlaps(all[j]) && now.Add((all[i], all[j])) && !touching.Contains((all[i], all[j])))
					{
						Collider a = all[i], b = all[j];
						Safely(() => a.gameObject.Send("OnCollisionEnter", new Collision { gameObject = b.gameObject }));
						Safely(() => b.gameObject.Send("OnCollisionEnter", new Collision { gameObject = a.gameObject }));
					}
				}
			}
			touching = now;
		}

		internal static void Later(float seconds, Object owner, Action act)
		{
			timers.Add((Time.now + seconds, owner, act));
		}

		static int NextDue()
		{
			int next = -1;
			for (int i = 0; i < timers.Count; i++)
			{
				if (timers[i].due <= Time.now + 1e-6 && (next < 0 || timers[i].due < timers[next].due))
				{
					next = i;
				}
			}
			return next;
		}

		internal static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			if (!methods.TryGetValue((type, name), out m))
			{
				m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(type, name)] = m;
			}
			return m;
		}

		static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m != null)
			{
				Safely(() => m.Invoke(b, null));
			}
		}

		/// <summary>A script's exception goes to the console and the frame goes on, as in Unity.</summary>
		static void Safely(Action act)
		{
			try
			{
				act();
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.GetBaseException());
			}
		}
	}
}
