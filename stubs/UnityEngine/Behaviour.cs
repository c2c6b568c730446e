// Stand-in for Unity's engine (plain, written for this project): a component that can be switched off.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool on = true;

		public virtual bool enabled
		{
			get { return on; }
			set { on = value; }
		}

		internal bool isActiveAndEnabled { get { return on && !destroyed && gameObject.activeInHierarchy; } }
	}
}
