// Stand-in for Unity's engine (plain, written for this project): shows a material.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material = new Material();
	}
}
