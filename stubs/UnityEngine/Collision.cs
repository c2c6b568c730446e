// Stand-in for Unity's engine (plain, written for this project): what OnCollisionEnter is told.
namespace UnityEngine
{
	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}
}
