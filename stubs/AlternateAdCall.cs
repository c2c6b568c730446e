// Stand-in for the interstitial ad service: shows no ad, and says on the console what it would show.
using UnityEngine;

public static class AlternateAdCall
{
	public static void CallInterstitialAd(string placement)
	{
		Debug.Log("ad: would show an interstitial for " + placement);
	}
}
