// Stand-in for Unity's engine (plain, written for this project): one finger on the screen.
namespace UnityEngine
{
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}
}
