// Stand-in for Unity's engine (plain, written for this project): text in the scene.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text;
	}
}
