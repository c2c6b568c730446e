// Stand-in for Unity's engine (plain, written for this project): records what OnGUI draws in a frame.
namespace UnityEngine
{
	public static class GUI
	{
		/// <summary>The turn that RotateAroundPivot has added in this OnGUI call, in degrees.</summary>
		internal static float angle;

		public static void DrawTexture(Rect position, Texture image)
		{
			EngineHost.drawn.Add(new EngineHost.Drawing { texture = image, rect = position, angle = angle });
		}
	}
}
