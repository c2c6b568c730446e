// Stand-in for Unity's engine (plain, written for this project): a flat picture placed in 0..1 screen units plus a pixel inset.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		/// <summary>The rectangle on screen, in pixels from the bottom left.</summary>
		internal Rect ScreenRect
		{
			get
			{
				Vector3 p = transform.position;
				return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			}
		}

		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = ScreenRect;
			return screenPosition.x >= r.x && screenPosition.x < r.x + r.width && screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
		}
	}
}
