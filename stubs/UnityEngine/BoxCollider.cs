// Stand-in for Unity's engine (plain, written for this project): a box collider.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override Vector3 Dimensions { get { return size; } }
	}
}
