// Stand-in for Unity's engine (plain, written for this project): orthographic and perspective projection to the screen.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5;
		public float fieldOfView = 60;

		/// <summary>The live camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				GameObject g = GameObject.FindGameObjectWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		/// <summary>Half the view's height at the given depth.</summary>
		float HalfHeight(float depth)
		{
			return orthographic ? orthographicSize : depth * MathF.Tan(fieldOfView * MathF.PI / 360f);
		}

		/// <summary>Pixels from the bottom left; z is the depth in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = HalfHeight(v.z);
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3((v.x / (h * aspect) + 1) / 2 * Screen.width, (v.y / h + 1) / 2 * Screen.height, v.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = HalfHeight(1);
			float sx = (position.x / Screen.width * 2 - 1) * h * Screen.width / Screen.height;
			float sy = (position.y / Screen.height * 2 - 1) * h;
			if (orthographic)
			{
				return new Ray(transform.position + transform.rotation * new Vector3(sx, sy, 0), transform.forward);
			}
			return new Ray(transform.position, transform.rotation * new Vector3(sx, sy, 1));
		}
	}
}
