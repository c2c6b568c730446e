// Stand-in for Unity's engine (plain, written for this project): the enumerations the scripts use.
namespace UnityEngine
{
	public enum Space { World, Self }

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum KeyCode { Escape = 27 }

	public enum WrapMode { Default, Once, Loop }
}
