// Stand-in for Unity's engine (plain, written for this project): raycasts against the colliders' world boxes.
namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, distance, -1);
		}

		/// <summary>The nearest collider on the given layers within the distance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			hitInfo.distance = float.MaxValue;
			direction = direction.normalized;
			foreach (Collider c in Collider.Live())
			{
				float t;
				if ((layerMask & (1 << c.gameObject.layer)) != 0 && c.Intersect(origin, direction, out t) && t <= distance && t < hitInfo.distance)
				{
					hitInfo.collider = c;
					hitInfo.distance = t;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
