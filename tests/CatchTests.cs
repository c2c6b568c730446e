/*
 * Tests of catching animals, scoring and finishing a level. Each test loads a level, then either
 * moves the Fox onto an animal with the joystick or sends catch counts straight to MainCamera, and
 * checks the count and score texts, the pause, respawning, the unlocked level and the complete
 * screen. Catch leaves the Fox back at its start, so one test can make several catches in turn.
 */
using UnityEngine;
using Xunit;

public class CatchTests
{
	/// <summary>
	/// Puts the Fox a little behind the animal, facing it, holds the joystick forward until the
	/// count changes, then takes the Fox back to its start, out of the animal's way.
	/// </summary>
	static void Catch(string kind)
	{
		string text = kind + "Text", before = Play.Text(text);
		Transform fox = Play.Find("Fox").transform;
		// The Fox is placed 6 units toward -z from the animal. The identity rotation makes it face
		// +z, straight at the animal.
		fox.position = Play.Find(kind).transform.position - new Vector3(0, 0, 6);
		fox.rotation = Quaternion.identity;
		// Pushing the stick 60 pixels up with no time run moves the Fox forward. Until then runs
		// frames for up to 3 seconds, waiting for the count to change.
		Play.Hold(0, 60, 0);
		Assert.True(Play.Until(() => Play.Text(text) != before, 3));
		Play.LetGo();
		fox.position = new Vector3(0, 0, -12);
	}

	static void Send(string message, int count)
	{
		// The count goes as the one argument of the message, as the game's own catch would send
		// it.
		Play.Find("MainCamera").SendMessage(message, count);
	}

	[Fact]
	public void RunningIntoARabbitBitesItOnceWithBloodAndABriefPause()
	{
		Play.Start("L1");
		Play.Hold(0, 60, 0);
		// Said clears the startup output, so the next check sees only sounds from the run.
		Play.Said();
		Assert.True(Play.Until(() => Play.Text("RabbitText") != "0/2", 4));
		Assert.Contains("sound: HUDCamera plays attack", Play.Said());
		Assert.Equal("bite", Play.Clip("Fox"));
		Assert.True(Play.Shown("Blood(Clone)"));
		Assert.True(StaticVariables.game_Pause);
		// After 0.12 s the bite clip has gone back to idle1 while the game is still paused. After
		// another 0.12 s the pause has ended.
		EngineHost.Run(0.12f);
		Assert.Equal("idle1", Play.Clip("Fox"));
		EngineHost.Run(0.12f);
		Assert.False(StaticVariables.game_Pause);
		Assert.Equal("1/2", Play.Text("RabbitText"));
		EngineHost.PointerUp();
		EngineHost.Run(1);
		Assert.False(Play.Shown("Blood(Clone)"));
	}

	[Fact]
	public void ACaughtRabbitComesBackOnAFreePathUntilTheLastIsCaught()
	{
		Play.Start("L1");
		GameObject rabbit = Play.Find("Rabbit");
		Catch("Rabbit");
		Assert.Equal("1/2", Play.Text("RabbitText"));
		Assert.False(rabbit.activeSelf);
		// The caught rabbit is deactivated and parked at (0, 0, 20).
		Assert.Equal(new Vector3(0, 0, 20).ToString(), rabbit.transform.position.ToString());
		Play.Do("wait 5.4");
		Assert.False(rabbit.activeSelf);
		Play.Do("wait 0.2");
		// The rabbit reappears between 5.4 and 5.6 seconds after the catch.
		Assert.True(rabbit.activeSelf);
		Catch("Rabbit");
		Assert.Equal("2/2", Play.Text("RabbitText"));
		Play.Do("wait 6");
		Assert.False(rabbit.activeSelf);
		// Updating the count again after the last catch keeps it at 2/2.
		Play.Find("AnimalCount").GetComponent<AnimalCount>().rabbitCountUpdate();
		Assert.Equal("2/2", Play.Text("RabbitText"));
	}

	[Fact]
	public void EachCatchAddsFiveToTheScore()
	{
		Play.Start("L1");
		Catch("Rabbit");
		Assert.Equal("5", Play.Text("ScoreText"));
		Play.Do("wait 6");
		Catch("Rabbit");
		// Two catches at 5 points each give 10.
		Assert.Equal("10", Play.Text("ScoreText"));
	}

	[Fact]
	public void TwoRabbitsCompleteL1UnlockL2AndNextLoadsIt()
	{
		Play.Start("L1");
		Catch("Rabbit");
		Play.Do("wait 6");
		Play.Said();
		Catch("Rabbit");
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.True(Play.Shown("LevelComplete") && Play.Shown("Bg") && Play.Shown("Next_CButton"));
		Assert.False(Play.Shown("Joystick") || Play.Shown("HowlButton") || Play.Shown("PauseButton"));
		Assert.Contains("ad: would show a video ad", Play.Said());
		string time = Play.Text("TimeText");
		// The timer text no longer changes once the level is complete.
		Play.Do("wait 2");
		Assert.Equal(time, Play.Text("TimeText"));
		Play.Do("click Next_CButton", "wait 1");
		Assert.Equal("L2", Application.loadedLevelName);
	}

	[Fact]
	public void ACatchOfAKindTheLevelDoesNotAskForBlocksCompletion()
	{
		Play.Start("L1");
		Send("setChickenC", 1);
		Send("setRabbitC", 2);
		Assert.False(Play.Shown("LevelComplete"));
		// L1 asks only for rabbits, so a caught chicken keeps 2 rabbits from completing it, and
		// the unlocked level stays 1.
		Assert.Equal(1, StaticVariables.unlockedLevel);
	}

	[Fact]
	public void ReplayingALowerLevelLeavesTheUnlockedLevel()
	{
		Play.Start("WolfSelection");
		// Set after Play.Start, because Start deletes all preferences.
		PlayerPrefs.SetInt("UnlockedLevel", 3);
		Scenes.Load("LevelSelection");
		Play.Do("click L1", "wait 1");
		Send("setRabbitC", 2);
		Assert.True(Play.Shown("LevelComplete"));
		// Finishing L1 leaves a higher unlocked level, here 3, as it was.
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevel"));
	}

	[Fact]
	public void CompletingL10EndsTheGameAndHidesNext()
	{
		Play.Start("L10");
		Send("setChickenC", 12);
		Send("setRabbitC", 10);
		Send("setGoatC", 6);
		// L10 needs all four kinds, so completion waits until the sheep count arrives.
		Assert.False(Play.Shown("LevelComplete"));
		Send("setSheepC", 6);
		Assert.True(Play.Shown("LevelComplete"));
		Assert.False(Play.Shown("Next_CButton"));
		Assert.True(StaticVariables.isGameComplete);
	}
}
