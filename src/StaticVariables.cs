/*
 * Holds game state as static fields shared by every script: pause and animation flags, score and
 * health, level progress and counters. reset restores every field except soundsEnabled and
 * MaxLevels to its starting value.
 */
using UnityEngine;

public class StaticVariables  
{

	public static bool soundsEnabled = true;
	public static int mHealth = 100;
	
	public static int mScore = 0;
	
	public static bool isHorseMoving = false;
	public static bool isHorseDead = false;
	
	/// <summary>
	/// Points added per catch; AnimalHit passes this to setScore.
	/// </summary>
	public static int score_increment = 5; 
	public static int health_decrement = 10;
	
	public static bool game_Pause = false;
	
	public static bool isHorseAnimatingJumporRearUp = false;
	public static bool isStandAnimRunning = false;
	public static int  ColliderCounter = 0;
	
	public static int CrossHurdle = 0;
	public static int CarrotCount = 0;
	public static int TreeCount = 0;
	
	public static int MaxLevels = 10;
	
	public static int currentLevel = 1;
	
	public static int unlockedLevel = 1;
	
	public static bool isGameComplete = false;
	
	public static int wolfNumber = 1;
	
	public static void reset()
	{
		
		isGameComplete = false;
		
		isHorseMoving = false;
		
		mScore = 0;
		
		mHealth = 100;
		
		isHorseDead = false;
		
		score_increment = 5;
		
		health_decrement = 10;
		
		game_Pause = false;
		
		isHorseAnimatingJumporRearUp = false;
		
		isStandAnimRunning = false;
		
		ColliderCounter = 0;
		
		CrossHurdle = 0;
		
		CarrotCount = 0;
		
		TreeCount = 0;
		
		wolfNumber = 1;
		
		currentLevel = 1;
		
		// Resets unlocked progress in memory only; the UnlockedLevel value in PlayerPrefs is left
		// as it is.
		unlockedLevel = 1;
	}
	
}
