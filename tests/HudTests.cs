/*
 * Drives a built level through Play, tapping HUD buttons by object name and waiting in game
 * seconds. The tests check what the pause, home, retry, music and howl buttons show, what they say
 * and which scene they load. Time, the clock text and the stored music setting are read back after
 * each step.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
	/// <summary>
	/// These four controls are hidden by the pause and home popups and brought back when the popups
	/// close.
	/// </summary>
	static bool PlayControlsShown()
	{
		return Play.Shown("Joystick") && Play.Shown("HowlButton") && Play.Shown("HomeButton") && Play.Shown("PauseButton");
	}

	[Fact]
	public void PauseStopsTheTimerAndResumeUndoesIt()
	{
		Play.Start("L1");
		Play.Do("click PauseButton");
		Assert.True(Play.Shown("PausePopup") && Play.Shown("Bg"));
		Assert.False(Play.Shown("Joystick") || Play.Shown("HowlButton") || Play.Shown("HomeButton") || Play.Shown("PauseButton"));
		Assert.Contains("ad: would show an interstitial for Pause", Play.Said());
		// After three seconds paused the clock still reads 2:0, so the timer is stopped. After
		// resuming, one second takes it to 1:59.
		Play.Do("wait 3");
		Assert.Equal("2:0", Play.Text("TimeText"));
		Play.Do("click ResumeButton");
		Assert.False(Play.Shown("PausePopup") || Play.Shown("Bg"));
		Assert.True(PlayControlsShown());
		Play.Do("wait 1");
		Assert.Equal("1:59", Play.Text("TimeText"));
	}

	[Fact]
	public void RetryReloadsTheLevelAndThePopupsHomeLoadsSplashThenWolfSelection()
	{
		Play.Start("L1");
		Play.Do("click PauseButton", "click Pause_RetryButton");
		Assert.True(Play.Shown("Loading"));
		Play.Do("wait 1");
		Assert.Contains("scene: L1 loaded", Play.Said());
		Assert.True(PlayControlsShown());
		// Objects tagged doDestroy are made after the reload, one a child of the other. Both are
		// expected gone as soon as Home is tapped, before the wait lets Splash load.
		GameObject doomed = new GameObject("Carried");
		doomed.tag = "doDestroy";
		GameObject child = new GameObject("CarriedChild");
		child.tag = "doDestroy";
		child.transform.parent = doomed.transform;
		Play.Do("click PauseButton", "click Pause_HomeButton");
		Assert.False(Play.Shown("Carried") || Play.Shown("CarriedChild"));
		Play.Do("wait 1");
		// Splash loads first, and its builder goes straight on to WolfSelection.
		Assert.Contains("scene: Splash loaded", Play.Said());
		Assert.Equal("WolfSelection", Application.loadedLevelName);
	}

	[Fact]
	public void HomeOpensItsPopupAndStopsTheTimerNoResumesYesLoadsSplashThenWolfSelection()
	{
		Play.Start("L1");
		Play.Do("click HomeButton");
		Assert.True(Play.Shown("HomePopup") && Play.Shown("Bg"));
		Assert.False(Play.Shown("HomeButton") || Play.Shown("Joystick"));
		Play.Do("wait 2");
		Assert.Equal("2:0", Play.Text("TimeText"));
		Play.Do("click NoButton");
		Assert.False(Play.Shown("HomePopup"));
		Assert.True(PlayControlsShown());
		Play.Do("wait 1");
		Assert.Equal("1:59", Play.Text("TimeText"));
		Play.Do("click HomeButton", "click YesButton", "wait 1");
		Assert.Contains("scene: Splash loaded", Play.Said());
		Assert.Equal("WolfSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TheMusicToggleFlipsTheSettingTheSpriteAndTheMusic()
	{
		Play.Start("L1");
		AudioSource music = Play.Find("HUDCamera").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Play.Do("click PauseButton", "click MusicToggle");
		// Turning music off stores 1 under music, and turning it back on stores 0.
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Equal("music0ffG", Play.Find("MusicToggle").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(music.isPlaying);
		Play.Do("click MusicToggle");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.Equal("musiconnG", Play.Find("MusicToggle").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(music.isPlaying);
		// The setting outlives a reload: with 1 stored, the rebuilt level starts silent.
		PlayerPrefs.SetInt("music", 1);
		Scenes.Load("L1");
		Assert.False(Play.Find("HUDCamera").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void HowlHoldsTheIdleCycleUntilItsClipEndsAndTapsDuringItAreIgnored()
	{
		Play.Start("L1");
		// Earlier output is read off here, so the checks below see only what the howl tap says.
		Play.Said();
		Play.Do("click HowlButton");
		Assert.Contains("sound: HUDCamera plays howl", Play.Said());
		Assert.Equal("howl", Play.Clip("Fox"));
		// One second in, a second tap is ignored: the clip stays howl and no new howl is said.
		// After 1.5 s more, 2.5 s in all, the fox is idle again.
		Play.Do("wait 1", "click HowlButton");
		Assert.Equal("howl", Play.Clip("Fox"));
		Assert.DoesNotContain("HUDCamera plays howl", Play.Said());
		Play.Do("wait 1.5");
		Assert.StartsWith("idle", Play.Clip("Fox"));
	}
}
