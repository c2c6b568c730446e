/*
 * Tests of the dialog buttons. Each test loads a scene through Play.Start, which clears
 * preferences and static game state, then drives the pointer, keys and frames through EngineHost
 * or Play.Do and checks sprites, scales, click counts and console output. Screen size and the
 * click counter are static, so a test that changes either sets it back.
 */
using UnityEngine;
using Xunit;

public class ButtonTests
{
	/// <summary>
	/// Static, so Counted sets it to zero before each test counts clicks.
	/// </summary>
	static int clicks;

	static GameObject Counted(string name)
	{
		clicks = 0;
		GameObject button = Play.Find(name);
		// The handler counts every TouchDown_Click_Event the button raises from now on. Only one
		// button is subscribed per test, so clicks on other buttons are not counted.
		button.GetComponent<DialogButton>().TouchDown_Click_Event += sender => clicks++;
		return button;
	}

	[Fact]
	public void ATapReleasedOnTheButtonClicksOnceAndOneReleasedElsewhereDoesNot()
	{
		Play.Start("WolfSelection");
		Counted("PlayButton");
		Play.Do("click PlayButton");
		Assert.Equal(1, clicks);
		// The drag presses on the button and ends at pixel (300, 300), away from it, so the
		// release raises no click.
		Play.Do("drag PlayButton 300 300 0.1");
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void APressShowsThePressedSpriteAndShrinksAndTheReleaseRestoresBoth()
	{
		Play.Start("WolfSelection");
		GameObject play = Play.Find("PlayButton");
		EngineHost.PointerDown(Play.At("PlayButton"));
		EngineHost.Run(0.5f);
		Assert.Equal("PlayButtonPressed", play.GetComponent<SpriteRenderer>().sprite.name);
		// The half second gives the scale tween time to finish. A pressed button ends at 0.9 of
		// its size, and the release tweens it back to 1.
		Assert.Equal(0.9f, play.transform.localScale.x, 2);
		Assert.Equal(0.9f, play.transform.localScale.y, 2);
		EngineHost.PointerUp();
		EngineHost.Run(0.5f);
		Assert.Equal("PlayButton", play.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(1f, play.transform.localScale.x, 2);
	}

	[Fact]
	public void ADisabledButtonClicksWithoutFeedbackAndAnInactiveOneIgnoresPresses()
	{
		Play.Start("WolfSelection");
		GameObject play = Counted("PlayButton");
		DialogButton button = play.GetComponent<DialogButton>();
		button.SetDisable(true);
		EngineHost.PointerDown(Play.At("PlayButton"));
		EngineHost.Run(0.5f);
		Assert.Equal("PlayButton", play.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(1f, play.transform.localScale.x, 2);
		EngineHost.PointerUp();
		// A single frame after the release is enough for a disabled button to raise its click. No
		// sprite or scale change comes with it.
		EngineHost.Frame();
		Assert.Equal(1, clicks);
		button.SetActive(false);
		Play.Do("click PlayButton");
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void TheClickSoundPlaysOnlyWhileSoundIsOn()
	{
		Play.Start("WolfSelection");
		Play.Do("click NextButton");
		Assert.Contains("sound: NextButton plays click", Play.Said());
		PlayerPrefs.SetInt("sound", 1);
		Play.Do("click PrevButton");
		// Said empties the console each time it is called, so this check sees only what the
		// PrevButton click printed. With the "sound" preference unset the click sound plays; after
		// it is set to 1, none does.
		Assert.DoesNotContain("plays click", Play.Said());
	}

	[Fact]
	public void ButtonsAreRescaledAndMovedForTheScreensAspect()
	{
		Screen.SetResolution(1920, 1080, true);
		try
		{
			Play.Start("WolfSelection");
			Transform next = Play.Find("NextButton").transform;
			// 1.333 is the ratio of the two aspects: (1920 / 1080) / (1024 / 768) = 1.778 / 1.333.
			Assert.Equal(1.333f, next.localScale.x, 3);
			Assert.Equal(1.333f, next.localScale.y, 3);
			Assert.Equal(6.667f, next.localPosition.x, 2);
		}
		finally
		{
			// Screen's size is static, so it is put back to the default that the other tests
			// expect.
			Screen.SetResolution(1024, 768, true);
		}
	}

	[Fact]
	public void TheJoysticksInsetAuthoredFor800x480IsScaledToTheScreen()
	{
		Play.Start("L1");
		// At 1024x768, x and width scale by 1024 / 800 = 1.28, and y and height by 768 / 480 =
		// 1.6. Rects are compared by their ToString text, rounded to whole pixels.
		Assert.Equal(new Rect(-64, -80, 128, 160).ToString(), Play.Find("Joystick").GetComponent<GUITexture>().pixelInset.ToString());
	}

	[Fact]
	public void TheBackKeyCountsAsPressedOnlyUntilTheFrameEnds()
	{
		Play.Start("WolfSelection");
		Utils utils = new Utils();
		Assert.False(utils.isBackKeyPressed());
		EngineHost.KeyDown(KeyCode.Escape);
		Assert.True(utils.isBackKeyPressed());
		EngineHost.Frame();
		// After one frame the same key no longer counts as pressed.
		Assert.False(utils.isBackKeyPressed());
	}
}
