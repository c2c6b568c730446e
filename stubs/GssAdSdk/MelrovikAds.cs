// Stand-in for the banner ad service: shows no ad, and says on the console what it would show or remove.
using UnityEngine;

namespace GssAdSdk
{
	public static class MelrovikAds
	{
		public const int BannerTopLeftPosition = 0;

		public static void getBanner(string placement, int position, bool show)
		{
			Debug.Log("ad: would show a banner at the top left for " + placement);
		}

		public static void destroyBanners()
		{
			Debug.Log("ad: would remove the banners");
		}
	}
}
