// Stand-in for Unity's engine (plain, written for this project): an animation clip with a length in seconds.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
	}
}
