// Stand-in for Unity's engine (plain, written for this project): an asset known by its name.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
