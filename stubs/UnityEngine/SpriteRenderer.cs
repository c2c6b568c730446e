// Stand-in for Unity's engine (plain, written for this project): shows a sprite.
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}
}
