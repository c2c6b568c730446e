// Stand-in for Unity's engine (plain, written for this project): game time, advanced by the host a fixed frame at a time.
namespace UnityEngine
{
	public static class Time
	{
		internal const float frame = 1 / 60f;
		internal static double now;
		internal static double sinceLevelLoad;

		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get { return frame * timeScale; } }
		public static float time { get { return (float)now; } }
		public static float timeSinceLevelLoad { get { return (float)sinceLevelLoad; } }
	}
}
