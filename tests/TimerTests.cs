/*
 * Checks the level clock, the game over screen and its two buttons, and the on-screen markers for
 * animals and for an arrowTest target. Markers are read from the drawings EngineHost records for
 * each frame.
 */
using UnityEngine;
using Xunit;

public class TimerTests
{
	/// <summary>
	/// Sets the clock to 0:01 and waits 2.1 s, past zero with time to spare.
	/// </summary>
	static void RunOutOfTime()
	{
		TimerScores timer = Play.Find("Timer").GetComponent<TimerScores>();
		timer.minutes = 0;
		timer.seconds = 1;
		Play.Do("wait 2.1");
	}

	[Fact]
	public void TheClockCountsDownASecondAtATimeAndEachMinuteTakesSixty()
	{
		Play.Start("L1");
		// Seconds show without a leading zero: 2:0, then 1:59, then 1:0 after 59 more, then 0:59
		// after one more.
		Assert.Equal("2:0", Play.Text("TimeText"));
		Play.Do("wait 1");
		Assert.Equal("1:59", Play.Text("TimeText"));
		Play.Do("wait 59");
		Assert.Equal("1:0", Play.Text("TimeText"));
		Play.Do("wait 1");
		Assert.Equal("0:59", Play.Text("TimeText"));
	}

	[Fact]
	public void AtZeroTheGameIsOverAndItsButtonsRetryOrGoHome()
	{
		Play.Start("L1");
		Play.Said();
		RunOutOfTime();
		Assert.Equal("0:0", Play.Text("TimeText"));
		Assert.True(Play.Shown("GameOver") && Play.Shown("Bg"));
		Assert.False(Play.Shown("Joystick") || Play.Shown("HowlButton") || Play.Shown("PauseButton") || Play.Shown("HomeButton"));
		// Running out of time shows a video ad and leaves the fox on idle1.
		Assert.Contains("ad: would show a video ad", Play.Said());
		Assert.Equal("idle1", Play.Clip("Fox"));
		Play.Do("click Over_RetryButton", "wait 1");
		Assert.Contains("scene: L1 loaded", Play.Said());
		RunOutOfTime();
		Play.Do("click Over_HomeButton", "wait 1");
		Assert.Contains("scene: Splash loaded", Play.Said());
		Assert.Equal("WolfSelection", Application.loadedLevelName);
	}

	[Fact]
	public void AnAnimalOnScreenIsMarkedAboveAndOneOffScreenGetsAnArrowAtTheEdge()
	{
		Play.Start("L1");
		Vector2 at = Play.At("Rabbit");
		// The on-screen rabbit gets a single 30 by 30 mark. Moved to x 150 it leaves the view, and
		// the single mark moves to x 950 to 1000, at the right edge.
		Assert.Equal(new Rect(at.x, 768 - at.y - 50, 30, 30).ToString(), Assert.Single(EngineHost.Drawn).rect.ToString());
		Play.Find("Rabbit").transform.position = new Vector3(150, 0, 20);
		EngineHost.Frame();
		Assert.InRange(Assert.Single(EngineHost.Drawn).rect.x, 950, 1000);
		// With the main camera off, nothing is drawn.
		Play.Find("MainCamera").SetActive(false);
		EngineHost.Frame();
		Assert.Empty(EngineHost.Drawn);
	}

	[Fact]
	public void TheTargetArrowStandsAtTheEdgeTowardItsTargetTurnedHalfwayOnTheLeft()
	{
		Play.Start("L1");
		Transform target = new GameObject("Target").transform;
		target.position = new Vector3(-150, 0, 20);
		arrowTest arrow = new GameObject("Arrow").AddComponent<arrowTest>();
		arrow.goTarget = target;
		arrow.targetArrow = new Texture();
		EngineHost.Frame();
		// A target at x -150 puts the 50 by 50 arrow at (0, 0), turned 180 degrees. At x 150 it
		// stands at x 974, unturned.
		EngineHost.Drawing drawn = Assert.Single(EngineHost.Drawn, d => d.texture == arrow.targetArrow);
		Assert.Equal(new Rect(0, 0, 50, 50).ToString(), drawn.rect.ToString());
		Assert.Equal(180, drawn.angle);
		target.position = new Vector3(150, 0, 20);
		EngineHost.Frame();
		drawn = Assert.Single(EngineHost.Drawn, d => d.texture == arrow.targetArrow);
		Assert.Equal(974, drawn.rect.x);
		Assert.Equal(0, drawn.angle);
	}
}
