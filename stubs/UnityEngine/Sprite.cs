// Stand-in for Unity's engine (plain, written for this project): a picture for a SpriteRenderer.
namespace UnityEngine
{
	public class Sprite : Object
	{
		public Rect rect;
		public Rect textureRect;
	}
}
