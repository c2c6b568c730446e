// Stand-in for Unity's engine (plain, written for this project): a renderer's material.
namespace UnityEngine
{
	public class Material : Object
	{
		public Texture mainTexture;
	}
}
