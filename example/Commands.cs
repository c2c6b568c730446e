/*
 * Runs one typed command at a time by faking pointer input and engine frames. click and drag press
 * at a named object's screen point, run frames and release. wait only runs frames. show prints
 * every active object's screen point and visible state, then what OnGUI drew in the last frame. A
 * short, unparsable or unknown command, or a target that is missing or off screen, prints an
 * error, and the next line is still read.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The player's commands: click NAME, drag NAME DX DY SECONDS, wait SECONDS and show.
/// </summary>
public static class Commands
{
	public static void Do(string line)
	{
		// Dropping empty entries lets repeated spaces pass, and a blank line gives no words, so it
		// does nothing.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (w.Length == 0)
			{
				return;
			}
			if (w[0] == "click")
			{
				// A missing name makes w[1] throw IndexOutOfRangeException, which is reported as
				// an unreadable line.
				EngineHost.PointerDown(Target(w[1]));
				EngineHost.Frame();
				Release();
			}
			else if (w[0] == "drag")
			{
				Vector2 at = Target(w[1]);
				EngineHost.PointerDown(at);
				EngineHost.Frame();
				// The pointer jumps in one step, for example from (100, 200) with DX 30 and DY -10
				// to (130, 190). It is then held for SECONDS before release.
				EngineHost.PointerMove(new Vector2(at.x + Number(w[2]), at.y + Number(w[3])));
				EngineHost.Run(Number(w[4]));
				Release();
			}
			else if (w[0] == "wait")
			{
				EngineHost.Run(Number(w[1]));
			}
			else if (w[0] == "show")
			{
				Show();
			}
			else
			{
				// An unknown first word reaches the same "can't read" message as a malformed
				// number.
				throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("error: can't read '" + line + "'");
		}
		catch (ArgumentException e)
		{
			Console.WriteLine("error: " + e.Message);
		}
	}

	/// <summary>Lets go, then runs the frame where the touch ends and the one after it.</summary>
	static void Release()
	{
		EngineHost.PointerUp();
		EngineHost.Frame();
		EngineHost.Frame();
	}

	static float Number(string word)
	{
		// The invariant culture makes "0.5" parse the same way under any locale, and a non-number
		// throws FormatException.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static Vector2 Target(string name)
	{
		GameObject go = GameObject.Find(name);
		// A missing object and one with no screen point both end in the same error.
		Vector2? at = go == null ? null : ScreenPoint(go);
		if (at == null)
		{
			throw new ArgumentException("no live object on screen named " + name);
		}
		return at.Value;
	}

	/// <summary>Where the object is on screen: a GUITexture's centre, else through the HUD camera (layer 5) or the main one.</summary>
	public static Vector2? ScreenPoint(GameObject go)
	{
		GUITexture texture = go.GetComponent<GUITexture>();
		if (texture != null)
		{
			Rect r = EngineHost.ScreenRect(texture);
			return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		}
		GameObject hud = GameObject.Find("HUDCamera");
		// A layer 5 object with a HUDCamera that has no Camera component gives a null camera here,
		// and so no screen point.
		Camera cam = go.layer == 5 && hud != null ? hud.GetComponent<Camera>() : Camera.main;
		if (cam == null)
		{
			return null;
		}
		Vector3 p = cam.WorldToScreenPoint(go.transform.position);
		// z is the depth in front of the camera, so a point behind or level with it gives null.
		return p.z > 0 ? new Vector2(p.x, p.y) : null;
	}

	static void Show()
	{
		foreach (GameObject go in GameObject.FindObjectsOfType<GameObject>())
		{
			string line = go.name + " on screen " + (ScreenPoint(go)?.ToString() ?? "-");
			// World positions are left out for layer 5 and GUITexture objects, which are placed in
			// screen terms.
			if (go.layer != 5 && go.GetComponent<GUITexture>() == null)
			{
				line += " in the world " + go.transform.position;
			}
			TextMesh text = go.GetComponent<TextMesh>();
			SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
			Renderer renderer = go.GetComponent<Renderer>();
			Animation animation = go.GetComponent<Animation>();
			if (text != null)
			{
				line += " text " + text.text;
			}
			if (sprite != null)
			{
				line += " sprite " + sprite.sprite?.name;
			}
			else if (renderer != null)
			{
				line += " texture " + renderer.material.mainTexture?.name;
			}
			if (animation != null)
			{
				line += " animation " + (EngineHost.Playing(animation) ?? "none");
			}
			Console.WriteLine(line);
		}
		// This prints only the draws from the most recent frame, not every draw since the scene
		// loaded.
		foreach (EngineHost.Drawing d in EngineHost.Drawn)
		{
			Console.WriteLine("drawn " + d.texture?.name + " at " + d.rect + (d.angle != 0 ? " turned " + d.angle : ""));
		}
	}
}
