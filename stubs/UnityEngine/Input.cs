// Stand-in for Unity's engine (plain, written for this project): one pointer that the host presses, moves and releases, and keys it presses.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static Vector2 pointer;
		internal static bool held;
		internal static bool pressed;
		internal static bool released;
		internal static bool moved;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get { return pointer; } }

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && released; }

		/// <summary>True from the host's key press until the end of the next frame.</summary>
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		/// <summary>On Android the pointer is touch 0, counted until the frame it ends.</summary>
		public static int touchCount
		{
			get { return Application.platform == RuntimePlatform.Android && (held || released) ? 1 : 0; }
		}

		public static Touch GetTouch(int index)
		{
			Touch t = new Touch();
			t.position = pointer;
			t.phase = pressed ? TouchPhase.Began : released ? TouchPhase.Ended : moved ? TouchPhase.Moved : TouchPhase.Stationary;
			return t;
		}
	}
}
