using UnityEngine;

/// <summary>
/// Central audio source for background music and one-shot effects, controlled by the saved "music"
/// and "sound" settings where 0 means on.
/// </summary>
public class MusicSoundState : MonoBehaviour {
	public AudioClip buttonSound;
	public AudioClip howlSound;
	public AudioClip biting;
	public AudioClip cameraStarting;
	public AudioClip attackSound;
	// Use this for initialization
	void Start () {
	CheckSound();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//Plays or pauses the background music according to the saved setting.
	public void CheckSound()
	{
	
		if (PlayerPrefs.GetInt("music")==0)
			{
				audio.Play();
			}
			else if(PlayerPrefs.GetInt("music")==1)
			{
				audio.Pause();
			}
	}
	
	/// <summary>
	/// 1 howl, 2 biting, 3 camera start, 4 attack; any other number plays nothing.
	/// </summary>
	public void AudioCheckSound(int soundNumber)
	{
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			if(soundNumber == 1)
			{
				audio.PlayOneShot(howlSound);
			}
			if(soundNumber == 2)
			{
				audio.PlayOneShot(biting);
			}
			if(soundNumber == 3)
			{
				audio.PlayOneShot(cameraStarting);
			}
			if(soundNumber == 4)
			{
				audio.PlayOneShot(attackSound);
			}
		}
	}
	
	public void buttonClickSound()
	{
		if(PlayerPrefs.GetInt("sound") == 0)
		{
			audio.PlayOneShot(buttonSound);
		}
	}
	
	//Resumes the background music
	void resumeBGSound()
	{
		// Play starts the music, then CheckSound pauses it again if the saved setting has music
		// off.
		audio.Play();
		CheckSound();
	}
}
