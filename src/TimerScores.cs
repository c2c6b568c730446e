/*
 * Counts the level time down and shows the score. Update ticks once per whole second of time since
 * the level loaded, however many frames pass. setStopTime, which LevelController sends on a win,
 * freezes the countdown. At 0:0 the player goes idle, the game-over panel replaces the controls
 * and a video ad is requested.
 */
using UnityEngine;

public class TimerScores : MonoBehaviour {
	public GameObject timeText;
	public GameObject socreText;
	public int totalTime = 120;
	public int minutes;
	public int seconds;

	public GameObject GameOver;

	public GameObject controls;
	public GameObject inGamePause;
	public GameObject inGameHome;
	public GameObject howlButton;

	public AnimationClip PlayerIdleAnimation;

	private int oldT;
	private int newT;
	private bool stopTime = false;
	private int score = 0;
	private bool isGameOver;

	private MusicSoundState MSState;

	private GameObject playerChar;

	public GameObject bg;
	
	// Use this for initialization
	void Start () 
	{
		MSState = GameObject.Find("HUDCamera").GetComponent<MusicSoundState>();
		playerChar = GameObject.Find("Fox");

		isGameOver = false;

		// The format does not pad, so one minute five seconds shows as 1:5.
		timeText.GetComponent<TextMesh>().text = string.Format("{0}:{1}",minutes,seconds);
		socreText.GetComponent<TextMesh>().text = string.Format("{0}", score);
		oldT =  (int)Time.timeSinceLevelLoad;
	}

	// Update is called once per frame
	void Update () 
	{
		newT =  (int)Time.timeSinceLevelLoad;
		
		if(  oldT < newT)
		{
			// oldT advances before the stop check, so seconds that pass while stopped are never
			// counted later.
			oldT = (int)Time.timeSinceLevelLoad;

			if(stopTime == true)
				return;

			timeUpdate();
		}
	}

	void timeUpdate()
	{
		// A value of 60 stands for a full minute, e.g. 1:60 becomes 1:59.
		if(seconds%60 == 0 && seconds >= 60)
		{
			seconds--;
		}
		else if(seconds > 0 && seconds <= 59)
		{
			seconds--;
		}
		else if(seconds == 0)
		{
			if(minutes == 0 && seconds == 0)
			{
				setStopTime(true);
				timeText.GetComponent<TextMesh>().text = string.Format("{0}:{1}",0, 0);
				callGameOver();
				return;
			}

			// Borrowing a minute counts its first second, so 2:00 becomes 1:59.
			seconds = 59;
			minutes--;
		}

		timeText.GetComponent<TextMesh>().text = string.Format("{0}:{1}",minutes, seconds);
	}

	void setStopTime(bool stop)
	{
		stopTime = stop;
	}

	void setScore(int inGameScore)
	{
		// The running total is mirrored into StaticVariables.mScore, which the display then reads.
		score = score + inGameScore;
		StaticVariables.mScore = score;
		socreText.GetComponent<TextMesh>().text = string.Format("{0}", StaticVariables.mScore);
	}

	void callGameOver()
	{
		playerChar.animation.Stop();
		playerChar.animation.Play(PlayerIdleAnimation.name);
		
		GameOver.SetActive(true);
		bg.SetActive(true);
		howlButton.SetActive(false);
		controls.SetActive(false);
		
		inGamePause.SetActive(false);
		inGameHome.SetActive(false);

		GameObject.Find("UnityAds").SendMessage("ShowUnityVideo");

	}



}
