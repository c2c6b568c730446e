// Stand-in for Unity's engine (plain, written for this project): the base of the game's scripts.
namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Calls the named method of this script after that many seconds of game time.</summary>
		public void Invoke(string methodName, float time)
		{
			EngineHost.Later(time, this, () => EngineHost.Method(GetType(), methodName).Invoke(this, null));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
			copy.started = false;
			return copy;
		}
	}
}
