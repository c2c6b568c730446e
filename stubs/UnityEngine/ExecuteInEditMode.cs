// Stand-in for Unity's engine (plain, written for this project): marks a script that also runs in the editor; no effect here.
namespace UnityEngine
{
	public sealed class ExecuteInEditMode : System.Attribute
	{
	}
}
