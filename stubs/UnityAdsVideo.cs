// Stand-in for the video ad service, on the scene object "UnityAds": shows no ad, and says on the console what it would show.
using UnityEngine;

public class UnityAdsVideo : MonoBehaviour
{
	void ShowUnityVideo()
	{
		Debug.Log("ad: would show a video ad");
	}
}
