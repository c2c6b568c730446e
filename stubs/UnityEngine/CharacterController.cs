// Stand-in for Unity's engine (plain, written for this project): moves a body that rests on the colliders below it.
namespace UnityEngine
{
	public class CharacterController : Collider
	{
		public float radius = 0.5f;
		public float height = 2;

		public bool isGrounded { get; private set; }

		internal override Vector3 Dimensions { get { return new Vector3(radius * 2, height, radius * 2); } }

		/// <summary>Moves by motion, stopping on the highest collider top below that it would sink into.</summary>
		public void Move(Vector3 motion)
		{
			float bottom = min.y;
			Vector3 lo = min + motion, hi = max + motion;
			float floor = float.MinValue;
			foreach (Collider c in Live())
			{
				Vector3 cLo = c.min, cHi = c.max;
				if (c != this && cHi.y <= bottom + 0.01f && cLo.x < hi.x && lo.x < cHi.x && cLo.z < hi.z && lo.z < cHi.z && cHi.y > floor)
				{
					floor = cHi.y;
				}
			}
			isGrounded = motion.y <= 0 && lo.y <= floor + 0.01f;
			if (isGrounded)
			{
				motion.y = floor - bottom;
			}
			transform.position += motion;
		}
	}
}
