// Stand-in for Unity's engine (plain, written for this project): the platform and scene loading.
namespace UnityEngine
{
	public static class Application
	{
		internal static string levelToLoad;

		/// <summary>The host's pick; the desktop unless it says otherwise.</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static NetworkReachability internetReachability { get; set; }
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>There is no editor here: the game always plays.</summary>
		public static bool isPlaying { get { return true; } }

		/// <summary>Loads the scene at the end of this frame.</summary>
		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}
	}
}
