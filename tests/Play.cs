using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene through the example's scene code, as a fresh player would, and watches the console.</summary>
static class Play
{
	static StringWriter console = new StringWriter();

	public static void Start(string scene, bool android = false)
	{
		console = new StringWriter();
		Console.SetOut(console);
		PlayerPrefs.DeleteAll();
		StaticVariables.reset();
		Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		Scenes.Load(scene);
	}

	/// <summary>What the console said since the last call.</summary>
	public static string Said()
	{
		string s = console.ToString();
		console.GetStringBuilder().Clear();
		return s;
	}

	public static void Do(params string[] commands)
	{
		foreach (string c in commands)
		{
			Commands.Do(c);
		}
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	public static string Text(string name)
	{
		return Find(name).GetComponent<TextMesh>().text;
	}

	public static string Clip(string name)
	{
		return EngineHost.Playing(Find(name).GetComponent<Animation>());
	}

	public static Vector2 At(string name)
	{
		return Commands.ScreenPoint(Find(name)).Value;
	}

	/// <summary>Presses the joystick, pushes it by (dx, dy) pixels and holds it.</summary>
	public static void Hold(float dx, float dy, float seconds)
	{
		Vector2 at = Play.At("Joystick");
		EngineHost.PointerDown(at);
		EngineHost.Frame();
		EngineHost.PointerMove(new Vector2(at.x + dx, at.y + dy));
		EngineHost.Run(seconds);
	}

	public static void LetGo()
	{
		EngineHost.PointerUp();
		EngineHost.Run(2 / 60f);
	}

	/// <summary>Runs frames until the condition holds, at most for the given seconds.</summary>
	public static bool Until(Func<bool> condition, float seconds)
	{
		for (int i = 0; i < seconds * 60 && !condition(); i++)
		{
			EngineHost.Frame();
		}
		return condition();
	}
}
