/*
 * Connects the in-game HUD buttons to gameplay actions by adding handlers to each DialogButton
 * click event in Start. Pause and home hide the controls and show a popup and background, then
 * send setStopTime true to scoreTime; Resume undoes both. Home, next and retry set levelName,
 * destroy the objects tagged "doDestroy", show the loading screen and call loadNextLevel one
 * second later. Howl plays the player's "howl" clip and tells joyStick so, and Update tells
 * joyStick again once the clip stops.
 */
using UnityEngine;

public class GamePlayTapBehaviour : MonoBehaviour {

	MusicSoundState MSState;
	public GameObject pauseButton;
	public GameObject inGameHomeButton;
	public GameObject completeHomeButton;
	public GameObject completeNextButton;
	public GameObject overHomeButton;
	public GameObject overRetryButton;
	public GameObject pauseRetryButton;
	public GameObject pauseHomeButton;
	public GameObject pauseResumeButton;
	public GameObject pauseMusicToggle;
	public GameObject homeYesButton;
	public GameObject homeNoButton;
	public GameObject howlButton;
	public GameObject player;

	public GameObject pausePopup;
	public GameObject homePopup;
	public GameObject controls;
	public GameObject scoreTime;
	public GameObject joyStick;
	public GameObject bg;
	public GameObject loadingScreen;

	/// <summary>
	/// This is false from the start of a howl until Update sees that the clip has stopped.
	/// </summary>
	bool animationStateCheck;
	/// <summary>
	/// Handlers set this before the delayed loadNextLevel reads it.
	/// </summary>
	string levelName; 
	/// <summary>
	/// Set by the first howl click. A later click clears it only once the clip has stopped.
	/// </summary>
	bool howlClicked;
	// Use this for initialization

	void Start () {
		// The MusicSoundState here is found by the object name "HUDCamera", not by its tag.
		MSState = GameObject.Find("HUDCamera").GetComponent<MusicSoundState>();

		// Several buttons share one handler. goHomeFunction serves four buttons, while
		// RetryButtonFunction and ResumeButtonFunction serve two each.
		pauseButton.GetComponent<DialogButton>().TouchDown_Click_Event+=pauseButtonFunction;
		inGameHomeButton.GetComponent<DialogButton>().TouchDown_Click_Event+=homeButtonClickFunction;
		completeHomeButton.GetComponent<DialogButton>().TouchDown_Click_Event+=goHomeFunction;
		completeNextButton.GetComponent<DialogButton>().TouchDown_Click_Event+=NextButtonFunction;
		overHomeButton.GetComponent<DialogButton>().TouchDown_Click_Event+=goHomeFunction;
		overRetryButton.GetComponent<DialogButton>().TouchDown_Click_Event+=RetryButtonFunction;
		pauseRetryButton.GetComponent<DialogButton>().TouchDown_Click_Event+=RetryButtonFunction;
		pauseHomeButton.GetComponent<DialogButton>().TouchDown_Click_Event+=goHomeFunction;
		pauseResumeButton.GetComponent<DialogButton>().TouchDown_Click_Event+=ResumeButtonFunction;
		pauseMusicToggle.GetComponent<DialogButton>().TouchDown_Click_Event+=musicToggleFunction;
		homeYesButton.GetComponent<DialogButton>().TouchDown_Click_Event+=goHomeFunction;
		homeNoButton.GetComponent<DialogButton>().TouchDown_Click_Event+=ResumeButtonFunction;
		howlButton.GetComponent<DialogButton>().TouchDown_Click_Event+=HowlButtonFunction;
	}

	void Update () {
		// The flag starts false, so the first frame with no howl playing already sends
		// setAnimationState true and runIdleAnim. After a howl, this happens once, when the clip
		// stops.
		if((animationStateCheck==false) && player.animation.IsPlaying("howl")==false)//checking animation state and refreshing
		{
			animationStateCheck = true;
			changeAnimationState(animationStateCheck);
			joyStick.SendMessage("runIdleAnim");
		}
	}

	//Opens the home popup and stops the timer
	void homeButtonClickFunction(GameObject Sender)
	{
		MSState.buttonClickSound ();
		homePopup.SetActive (true);
		bg.SetActive (true);
		howlButton.SetActive (false);
		controls.SetActive (false);
		inGameHomeButton.SetActive (false);//Removing homeButton
		pauseButton.SetActive (false);
		scoreTime.SendMessage("setStopTime",true);	
	}

	void pauseButtonFunction(GameObject Sender)
	{
		MSState.buttonClickSound ();
		pausePopup.SetActive (true);
		bg.SetActive (true);
		howlButton.SetActive (false);
		controls.SetActive (false);
		inGameHomeButton.SetActive (false);//Removing homeButton
		pauseButton.SetActive (false);
		scoreTime.SendMessage("setStopTime",true);
		// Only the pause path asks for an interstitial ad, with the key "Pause".
		AlternateAdCall.CallInterstitialAd("Pause");
	}
	
	//Toggle's music off and on
	void musicToggleFunction(GameObject Sender)
	{
		MSState.buttonClickSound ();
		// A "music" value of 0 means on. Each click flips between 0 and 1 and pauses or plays this
		// object's AudioSource. Any other stored value leaves both unchanged.
		if (PlayerPrefs.GetInt ("music") == 0)
		{
			PlayerPrefs.SetInt("music",1);
			pauseMusicToggle.GetComponent<SpriteRenderer>().sprite=Resources.Load("Gameplay/music0ffG", typeof(Sprite)) as Sprite;
			audio.Pause();
		}
		else if(PlayerPrefs.GetInt("music") == 1)
		{
			PlayerPrefs.SetInt("music",0);
			pauseMusicToggle.GetComponent<SpriteRenderer>().sprite=Resources.Load("Gameplay/musiconnG", typeof(Sprite)) as Sprite;
			audio.Play();
		}
	}

	void goHomeFunction(GameObject Sender)
	{
		MSState.buttonClickSound ();
		DeleteAll ();
		levelName = "Splash";
		loadingScreen.SetActive (true);
		Invoke("loadNextLevel",1f);

	}
	
	void NextButtonFunction(GameObject Sender)
	{
		MSState.buttonClickSound ();
		// If the game is not complete, the next scene is "L" plus one more than the current level:
		// currentLevel 3 loads "L4". Otherwise the game goes back to "Splash".
		if (StaticVariables.isGameComplete == false) {
			int newLevelNumber = StaticVariables.currentLevel + 1;
			DeleteAll ();
			levelName = "L" + newLevelNumber;
			loadingScreen.SetActive (true);
		} else {
			DeleteAll ();
			levelName = "Splash";
			loadingScreen.SetActive (true);		
		}
		Invoke("loadNextLevel",1f);
	}
	//Reloads the level
	void RetryButtonFunction(GameObject Sender)
	{
		MSState.buttonClickSound ();
		DeleteAll ();
		// Retry reloads the scene that is open now, by its name.
		levelName = Application.loadedLevelName;
		loadingScreen.SetActive (true);
		Invoke("loadNextLevel",1f);
	}

	/// <summary>
	/// Invoke calls this by its name string, so renaming it stops every delayed load. The
	/// one-second delay leaves the loading screen on show before the scene changes.
	/// </summary>
	void loadNextLevel()
	{
		Application.LoadLevel (levelName);
	}

	void ResumeButtonFunction(GameObject Sender)
	{
		MSState.buttonClickSound ();
		homePopup.SetActive (false);
		pausePopup.SetActive (false);
		bg.SetActive (false);
		controls.SetActive (true);
		howlButton.SetActive (true);
		inGameHomeButton.SetActive (true);
		pauseButton.SetActive (true);
		scoreTime.SendMessage("setStopTime",false);
	}
	//Triggers howling
	void HowlButtonFunction(GameObject Sender)
	{
		// Click 1 starts the howl, and clicks during the clip do nothing. A click after the clip
		// ends only clears the flag, so click 3 howls again.
		if(howlClicked == false)
		{
			howlClicked = true;
			MSState.AudioCheckSound(1);
			player.animation.Stop();
			player.animation.Play("howl");
			// Setting the flag false lets Update see the end of the clip, and joyStick is told
			// false now.
			animationStateCheck=false;
			changeAnimationState(animationStateCheck);
		}
		else if(player.animation.IsPlaying("howl") == false && howlClicked == true)
		{
			howlClicked = false;
		}
	}

	void changeAnimationState(bool animationState)
	{
		// This sends the field and not the parameter. Both callers set the field to the value they
		// pass.
		joyStick.SendMessage("setAnimationState" , animationStateCheck);
	}
	
	public void DeleteAll()
	{
		// FindObjectsOfType returns only active objects, so inactive tagged objects are not
		// destroyed here.
		var objects = GameObject.FindObjectsOfType<GameObject>();
		for (int i = 0; i < objects.Length; i++) 
		{
			// Only objects tagged "doDestroy" are removed; everything else dies with the normal
			// scene unload. A child already gone with its parent is skipped.
			if(objects[i] && objects[i].tag == "doDestroy")
			{
				DestroyImmediate(objects[i]);
				Destroy(objects[i]);
			}
		}
	}
}
