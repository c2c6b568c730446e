using UnityEngine;
/// <summary>
/// Level selection behavior.
/// This script is in charge of 
/// 1. Showing every unlocked level and removing the locks of all
/// unlocked levels but the last one
/// 
/// 2. For each level button, subscribing to its click event
/// </summary>
public class LevelSelectionBehaviour : MonoBehaviour {

	MusicSoundState MSState;
	public GameObject[] levels;
	public GameObject[] locks;
	string LevelName;
	public GameObject loadingScreen;

	void Start () {
		MSState = GameObject.Find("HUDCamera").GetComponent<MusicSoundState>();
		GssAdSdk.MelrovikAds.getBanner ("MainMenu", GssAdSdk.MelrovikAds.BannerTopLeftPosition, true);
		AlternateAdCall.CallInterstitialAd ("LevelSelection");

		// A missing key reads as 0, so a first run starts with level 1 unlocked.
		if (PlayerPrefs.GetInt ("UnlockedLevel") == 0) {
			PlayerPrefs.SetInt("UnlockedLevel",1);
		}
	
		checkLevels ();
		// Needs levels to hold at least StaticVariables.MaxLevels entries; Tagging stores each
		// button's zero-based index.
		for (int i =0; i<= StaticVariables.MaxLevels-1 ; i++) {
			DialogButton button = levels [i].GetComponent<DialogButton> ();
	
						if (button != null) {
								button.TouchDown_Click_Event += levelButtonFunction;
								button.Tagging = i;
						}
					}
	}
	
	void Update () {

	}

	//Which level is un locked
	void checkLevels()
	{
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevel");
		StaticVariables.unlockedLevel = unlockedLevels;
		// The last unlocked level keeps its lock: with 3 unlocked, locks 0 and 1 are hidden and
		// lock 2 stays.
		for(int i = 0;i < unlockedLevels -1; i++)
		{
			locks[i].SetActive(false);
		}

		for(int i = 0 ;i < unlockedLevels; i++)
		{
			levels[i].SetActive(true);
		}
	}
	
	void levelButtonFunction(GameObject sender) {
		// Level numbers are one-based, so the button with Tagging 0 is level 1.
		StaticVariables.currentLevel = sender.GetComponent<DialogButton> ().Tagging+1;
		print ("Level Tag " + StaticVariables.currentLevel);
		// The button's GameObject name is used as the scene name to load.
		LevelName = sender.name;
		loadingScreen.SetActive (true);
		Invoke("loadNextLevel",1f);
	}

	void loadNextLevel()
	{
		GssAdSdk.MelrovikAds.destroyBanners ();
		Application.LoadLevel(LevelName);
	}
}
