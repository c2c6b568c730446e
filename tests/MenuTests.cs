/*
 * Walks the wolf selection and level selection menus through Play. It checks the skin on wolfText,
 * the stored wolfNumber, which buttons are shown or hidden, the ads said and the scene loaded.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// The current skin is the name of wolfText's material texture.
	/// </summary>
	static string Skin()
	{
		return Play.Find("wolfText").GetComponent<Renderer>().material.mainTexture.name;
	}

	[Fact]
	public void NextNextPrevThenPlayHowlsAndLoadsLevelSelection()
	{
		Play.Start("WolfSelection");
		Assert.Equal("STANDARD_WOLF_A", Skin());
		// Next, Next, Prev ends on C with wolfNumber 2. Together with the next test this gives the
		// order A, C, B for wolfNumber 1, 2 and 3.
		Play.Do("click NextButton", "click NextButton", "click PrevButton");
		Assert.Equal("STANDARD_WOLF_C", Skin());
		Assert.Equal(2, StaticVariables.wolfNumber);
		Play.Said();
		Play.Do("click PlayButton");
		Assert.Contains("sound: HUDCamera plays howl", Play.Said());
		Assert.Equal("howl", Play.Clip("Wolf"));
		Assert.False(Play.Shown("NextButton") || Play.Shown("PrevButton"));
		// Loading appears between 2.9 and 3.1 s after Play is tapped.
		Play.Do("wait 2.9");
		Assert.False(Play.Shown("Loading"));
		Play.Do("wait 0.2");
		Assert.True(Play.Shown("Loading"));
		Play.Do("wait 1");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		// Coming back to the menu starts again at A with wolfNumber 1.
		Scenes.Load("WolfSelection");
		Assert.Equal("STANDARD_WOLF_A", Skin());
		Assert.Equal(1, StaticVariables.wolfNumber);
	}

	[Fact]
	public void TheSkinListStopsAtItsEnds()
	{
		Play.Start("WolfSelection");
		// Prev is hidden at the first skin and Next at the last.
		Assert.False(Play.Shown("PrevButton"));
		Play.Do("click NextButton", "click NextButton");
		Assert.Equal("STANDARD_WOLF_B", Skin());
		Assert.Equal(3, StaticVariables.wolfNumber);
		Assert.False(Play.Shown("NextButton"));
		Play.Do("click PrevButton", "click PrevButton");
		Assert.Equal("STANDARD_WOLF_A", Skin());
		Assert.Equal(1, StaticVariables.wolfNumber);
		Assert.False(Play.Shown("PrevButton"));
		Assert.True(Play.Shown("NextButton"));
	}

	[Fact]
	public void AFirstRunUnlocksLevelOneAndTappingItLoadsIt()
	{
		Play.Start("LevelSelection");
		// A first run stores UnlockedLevel 1, so only L1 shows.
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.True(Play.Shown("L1"));
		Assert.False(Play.Shown("L2"));
		string said = Play.Said();
		Assert.Contains("ad: would show a banner", said);
		Assert.Contains("ad: would show an interstitial for LevelSelection", said);
		Play.Do("click L1");
		Assert.True(Play.Shown("Loading"));
		Play.Do("wait 1");
		Assert.Contains("ad: would remove the banners", Play.Said());
		Assert.Equal("L1", Application.loadedLevelName);
		Assert.Equal(1, StaticVariables.currentLevel);
	}

	[Fact]
	public void WithThreeLevelsUnlockedTheyAreShownWithOnlyTheThirdLockAndL3Loads()
	{
		Play.Start("WolfSelection");
		// The value is set after Start and before LevelSelection is built, so the menu reads 3 as
		// it loads.
		PlayerPrefs.SetInt("UnlockedLevel", 3);
		Scenes.Load("LevelSelection");
		Assert.True(Play.Shown("L1") && Play.Shown("L2") && Play.Shown("L3"));
		Assert.False(Play.Shown("L4"));
		Assert.False(Play.Shown("Lock1") || Play.Shown("Lock2"));
		// Locks 1 and 2 are hidden, while the lock of the highest unlocked level, 3, still shows,
		// as do those above it.
		Assert.True(Play.Shown("Lock3") && Play.Shown("Lock10"));
		Play.Do("click L3", "wait 1");
		Assert.Equal("L3", Application.loadedLevelName);
		Assert.Equal(3, StaticVariables.currentLevel);
	}
}
