// Stand-in for Unity's engine (plain, written for this project): a collider as an axis-aligned box in world space.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public abstract class Collider : Component
	{
		public Vector3 center;

		internal abstract Vector3 Dimensions { get; }

		Vector3 HalfExtent
		{
			get
			{
				// The box takes scale but never rotation, so a turned collider stays axis-aligned
				// here, unlike Unity, where a box collider turns with its transform.
				Vector3 s = Vector3.Scale(Dimensions, transform.lossyScale) / 2;
				return new Vector3(MathF.Abs(s.x), MathF.Abs(s.y), MathF.Abs(s.z));
			}
		}

		internal Vector3 min { get { return transform.TransformPoint(center) - HalfExtent; } }
		internal Vector3 max { get { return transform.TransformPoint(center) + HalfExtent; } }

		internal static List<Collider> Live()
		{
			List<Collider> found = new List<Collider>();
			foreach (GameObject go in GameObject.live)
			{
				Collider c = go.GetComponent<Collider>();
				if (c != null && go.activeInHierarchy)
				{
					found.Add(c);
				}
			}
			return found;
		}

		public Vector3 ClosestPointOnBounds(Vector3 position)
		{
			Vector3 lo = min, hi = max;
			return new Vector3(Math.Clamp(position.x, lo.x, hi.x), Math.Clamp(position.y, lo.y, hi.y), Math.Clamp(position.z, lo.z, hi.z));
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 a = min, b = max, c = other.min, d = other.max;
			return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
		}

		/// <summary>Where a ray from outside the box enters it; a ray starting inside does not hit.</summary>
		internal bool Intersect(Vector3 origin, Vector3 direction, out float t)
		{
			Vector3 lo = min, hi = max;
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (MathF.Abs(direction[i]) < 1e-9f)
				{
					if (origin[i] < lo[i] || origin[i] > hi[i])
					{
						t = 0;
						return false;
					}
					continue;
				}
				float t1 = (lo[i] - origin[i]) / direction[i], t2 = (hi[i] - origin[i]) / direction[i];
				near = MathF.Max(near, MathF.Min(t1, t2));
				far = MathF.Min(far, MathF.Max(t1, t2));
			}
			t = near;
			return near <= far && near > 0;
		}
	}
}
