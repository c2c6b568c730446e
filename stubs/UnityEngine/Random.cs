// Stand-in for Unity's engine (plain, written for this project): random numbers.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>An int from min up to, but not including, max; min when max is not above it.</summary>
		public static int Range(int min, int max)
		{
			return max > min ? source.Next(min, max) : min;
		}
	}
}
