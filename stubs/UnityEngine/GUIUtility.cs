// Stand-in for Unity's engine (plain, written for this project): turns what OnGUI draws next.
namespace UnityEngine
{
	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.angle += angle;
		}
	}
}
