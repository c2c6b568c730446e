// Stand-in for Unity's engine (plain, written for this project): what a raycast hit.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider;
		public float distance;

		public Transform transform { get { return collider.transform; } }
	}
}
