using UnityEngine;

//Script in charge of Wolf selection pane


public class WolfSelectionBehaviour : MonoBehaviour {

	MusicSoundState MSState;
	public GameObject nextButton;
	public GameObject prevButton;
	public GameObject playButton;
	public GameObject wolfText;
	public GameObject loadingScreen;

	/// <summary>
	/// One-based index of the skin on show; it stays between 1 and totalText.
	/// </summary>
	int curText = 1;
	public int totalText = 3;



	// Use this for initialization
	void Start () {
		prevButton.SetActive (false);
		MSState = GameObject.Find("HUDCamera").GetComponent<MusicSoundState>();
		nextButton.GetComponent<DialogButton>().TouchDown_Click_Event+=nextBtnFunction;
		prevButton.GetComponent<DialogButton>().TouchDown_Click_Event+=prevBtnFunction;
		playButton.GetComponent<DialogButton>().TouchDown_Click_Event+=playFunction;
		// The first skin is shown and chosen before any button is pressed, as curText starts at 1.
		StaticVariables.wolfNumber = 1;
		wolfText.transform.renderer.material.mainTexture = Resources.Load("Animals/STANDARD WOLF/TEXTURES/STANDARD_WOLF_A", typeof(Texture))as Texture;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Play button to load level selection.
	void playFunction(GameObject sender) {
				MSState.buttonClickSound ();
				MSState.AudioCheckSound(1);
				wolfText.transform.parent.animation.Play ("howl");
				prevButton.SetActive(false);
				nextButton.SetActive(false);
				// The three-second wait lets the howl play before the loading screen appears.
				Invoke("replace",3f);
		}

	void replace()
	{
		loadingScreen.SetActive (true);
		Invoke ("loadNextLevel",1f);
	}

	void loadNextLevel()
	{
		Application.LoadLevel ("LevelSelection");
	}
	//Next button to scroll next wolf selection pane.
	void nextBtnFunction(GameObject sender)
	{
		MSState.buttonClickSound ();
		// Next is hidden at the last skin and prev at the first, so neither button can step out of
		// range.
		if (curText == totalText) {
			nextButton.SetActive (false);
				}
				else {
				prevButton.SetActive (true);
				curText++;
				changeTexture ();
				if (curText == totalText) {
					nextButton.SetActive (false);
						}
					}
		}
	//Previous button to scroll Prev. wolf selection pane.
	void prevBtnFunction(GameObject sender)
	{
		MSState.buttonClickSound ();
		if (curText == 1) {
			prevButton.SetActive (false);
		} else {
			nextButton.SetActive (true);
			curText--;
			changeTexture ();
			if (curText == 1) {
				prevButton.SetActive (false);
			}
		}
	}
	//Changes Wolf Texture.
void changeTexture()
{
	if(curText == 1)
		{
		StaticVariables.wolfNumber = 1;
	wolfText.transform.renderer.material.mainTexture = Resources.Load("Animals/STANDARD WOLF/TEXTURES/STANDARD_WOLF_A", typeof(Texture))as Texture;
		}
	else if(curText == 2)
		{
		StaticVariables.wolfNumber = 2;
	wolfText.transform.renderer.material.mainTexture = Resources.Load("Animals/STANDARD WOLF/TEXTURES/STANDARD_WOLF_C", typeof(Texture))as Texture;
		}
	else if(curText == 3)
		{
		StaticVariables.wolfNumber = 3;
	wolfText.transform.renderer.material.mainTexture = Resources.Load("Animals/STANDARD WOLF/TEXTURES/STANDARD_WOLF_B", typeof(Texture))as Texture;
		}
	else
		{
		StaticVariables.wolfNumber = 1;
	wolfText.transform.renderer.material.mainTexture = Resources.Load("Animals/STANDARD WOLF/TEXTURES/STANDARD_WOLF_C", typeof(Texture))as Texture;
		}
}
}
