/*
 * Sets StaticVariables.currentLevel from the loaded scene name and decides when the level is won.
 * Each kill total arrives in its own message, overwrites one stored count and rechecks every
 * level's target. In levels 1 to 9, a met target advances saved progress and shows the completion
 * screen with a video ad. In level 10 it instead marks the whole game complete and hides the Next
 * button.
 */
using UnityEngine;

public class LevelController : MonoBehaviour 
{
	public GameObject Controls;
	public GameObject HowlButton;
	public GameObject HomePause;

	public GameObject LevelComplete;
	public GameObject bg;

	public GameObject scoreTime;

	private string nameLevel;
	
	private int ChickenCount;
	private int RabbitCount  ;
	private int GoatCount    ;
	private int SheepCount   ;

	void Start () 
	{
		// Scenes L1 to L10 map to levels 1 to 10; any other name leaves currentLevel as it was.
		nameLevel = Application.loadedLevelName;

		if(nameLevel == "L1")
		{
			StaticVariables.currentLevel = 1;
		}
		else if(nameLevel == "L2")
		{
			StaticVariables.currentLevel = 2;
		}
		else if(nameLevel == "L3")
		{
			StaticVariables.currentLevel = 3;
		}
		else if(nameLevel == "L4")
		{
			StaticVariables.currentLevel = 4;
		}
		else if(nameLevel == "L5")
		{
			StaticVariables.currentLevel = 5;
		}
		else if(nameLevel == "L6")
		{
			StaticVariables.currentLevel = 6;
		}
		else if(nameLevel == "L7")
		{
			StaticVariables.currentLevel = 7;
		}
		else if(nameLevel == "L8")
		{
			StaticVariables.currentLevel = 8;
		}
		else if(nameLevel == "L9")
		{
			StaticVariables.currentLevel = 9;
		}
		else if(nameLevel == "L10")
		{
			StaticVariables.currentLevel = 10;
		}


	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void setSheepC(int ShCount)
	{
		SheepCount = ShCount;
		setKilledValue();
	}
	void setGoatC(int GoCount)
	{
		GoatCount = GoCount;
		setKilledValue();
	}
	void setRabbitC(int RaCount)
	{
		RabbitCount = RaCount;
		setKilledValue();
	}
	void setChickenC(int ChCount)
	{
		ChickenCount = ChCount;
		setKilledValue();
	}

	void setKilledValue()
	{

		// A species compared with == 0 must not be killed at all: in L1, two rabbits plus one
		// chicken never pass.
		if(StaticVariables.currentLevel == 1 && nameLevel == "L1" && ChickenCount == 0
		   && RabbitCount >=2 && GoatCount == 0 && SheepCount == 0)
		{
			// Targets use >=, so each later kill that still meets them runs levelUp and levelComp
			// again.
			levelUp();

			levelComp();
		}
		if(StaticVariables.currentLevel == 2 && nameLevel == "L2"  && ChickenCount >=3
		   && RabbitCount >=2 && GoatCount == 0 && SheepCount == 0)
		{
			levelUp();

			levelComp();
		}	
		if(StaticVariables.currentLevel == 3 && nameLevel == "L3" && ChickenCount >=3
		   && RabbitCount >=2 && GoatCount == 0 && SheepCount >=3)
		{
			levelUp();

			levelComp();
		}	
		if(StaticVariables.currentLevel == 4 && nameLevel == "L4" && ChickenCount >=3
		   && RabbitCount >=4 && GoatCount >=3 && SheepCount == 0)
		{
			levelUp();

			levelComp();
		}	
		if(StaticVariables.currentLevel == 5 && nameLevel == "L5" && ChickenCount >=6
		   && RabbitCount ==0 && GoatCount >=3 && SheepCount >=3)
		{
			levelUp();

			levelComp();
		}	

		if(StaticVariables.currentLevel == 6 && nameLevel == "L6" && ChickenCount >=9
		   && RabbitCount >=8 && GoatCount == 0 && SheepCount == 0)
		{
			levelUp();

			levelComp();
		}	
		if(StaticVariables.currentLevel == 7 && nameLevel == "L7" && ChickenCount == 0
		   && RabbitCount >= 4 && GoatCount >= 6 && SheepCount >= 6)
		{
			levelUp();

			levelComp();
		}	
		if(StaticVariables.currentLevel == 8 && nameLevel == "L8" && ChickenCount >= 6
		   && RabbitCount >= 6 && GoatCount >= 6 && SheepCount >= 6)
		{
			levelUp();

			levelComp();
		}	
		if(StaticVariables.currentLevel == 9 && nameLevel == "L9" && ChickenCount >= 9
		   && RabbitCount >=10 && GoatCount >=3 && SheepCount >=3)
		{
			levelUp();

			levelComp();
		}	

		if(StaticVariables.currentLevel ==10 && nameLevel=="L10" && ChickenCount >=12
		   && RabbitCount>=10 && GoatCount>=6 && SheepCount>=6)
		{
			// Level 10 skips levelUp and, in place of the ad, sets isGameComplete and hides
			// Next_CButton.
			Controls.SetActive(false);
			HowlButton.SetActive(false);
			
			HomePause.SetActive(false);
			scoreTime.SendMessage("setStopTime", true);
			StaticVariables.isGameComplete = true;
			
			LevelComplete.SetActive(true);
			bg.SetActive(true);
			Transform nextLevel = LevelComplete.transform.FindChild("Next_CButton");
			nextLevel.gameObject.SetActive(false);
		}
	}

	void levelComp()
	{
		Controls.SetActive(false);
		HowlButton.SetActive(false);
		
		HomePause.SetActive(false);
		scoreTime.SendMessage("setStopTime", true);
		LevelComplete.SetActive(true);
		bg.SetActive(true);

		// Needs a scene object named UnityAds. Find returns null when none exists, and the call
		// then throws.
		GameObject.Find("UnityAds").SendMessage("ShowUnityVideo");

	}

	void levelUp()
	{
		// Only winning the highest unlocked level advances progress: winning level 2 with level 5
		// unlocked changes nothing. The new value is saved under UnlockedLevel and read back.
		if(StaticVariables.currentLevel == StaticVariables.unlockedLevel)
		{
			PlayerPrefs.SetInt("UnlockedLevel",StaticVariables.currentLevel+1);
			StaticVariables.unlockedLevel = PlayerPrefs.GetInt("UnlockedLevel");
		}
	}


}
