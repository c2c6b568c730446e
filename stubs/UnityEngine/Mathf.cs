// Stand-in for Unity's engine (plain, written for this project): the float math the scripts call.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f;

		public static float Atan2(float y, float x) { return MathF.Atan2(y, x); }
		public static float Cos(float f) { return MathF.Cos(f); }
		public static float Sin(float f) { return MathF.Sin(f); }
		public static float Abs(float f) { return MathF.Abs(f); }
		public static float Max(float a, float b) { return MathF.Max(a, b); }
	}
}
