// Stand-in for Unity's engine (plain, written for this project): a 2D vector for screen points.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return string.Format("({0:F0}, {1:F0})", x, y);
		}
	}
}
