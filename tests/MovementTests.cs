/*
 * Moves the fox with the on-screen joystick, or places it by hand, and checks how the stick, the
 * fox's clip and position, the animals' flight along their paths and gravity respond. Hold pushes
 * the stick by an offset for some seconds, and LetGo releases it. EngineHost.Run and Frame advance
 * time with no input.
 */
using UnityEngine;
using Xunit;

public class MovementTests
{
	/// <summary>
	/// The fox starts at z -12, so the distances below count from there.
	/// </summary>
	static Transform Fox { get { return Play.Find("Fox").transform; } }

	[Fact]
	public void TheDesktopJoystickRunsTheFoxForwardAndLettingGoRecentresItAndIdles()
	{
		Play.Start("L1");
		Transform stick = Play.Find("Joystick").transform;
		// A full upward push of 60 for one second lifts the stick from 0.15 to 0.2 and runs the
		// fox about 18 units, from -12 to about 6.
		Play.Hold(0, 60, 1);
		Assert.Equal(0.2f, stick.position.y, 3);
		Assert.Equal("run", Play.Clip("Fox"));
		Assert.InRange(Fox.position.z, 5.9f, 6.3f);
		Play.LetGo();
		Assert.Equal(0.15f, stick.position.y, 3);
		Assert.StartsWith("idle", Play.Clip("Fox"));
	}

	[Fact]
	public void ASmallPushWalksAFullOneRunsAndASidewaysOneTurns()
	{
		Play.Start("L1");
		// A push of 20 walks about 3 units in half a second, and a push of 60 then runs about 9
		// more. A sideways push of 40 turns the fox until its forward x lies between 0.3 and 0.7.
		Play.Hold(0, 20, 0.5f);
		Assert.Equal("walk", Play.Clip("Fox"));
		Assert.InRange(Fox.position.z, -9.1f, -8.7f);
		Play.LetGo();
		Play.Hold(0, 60, 0.5f);
		Assert.Equal("run", Play.Clip("Fox"));
		Assert.InRange(Fox.position.z, -0.1f, 0.5f);
		Play.LetGo();
		Play.Hold(40, 0, 0.5f);
		Assert.InRange(Fox.forward.x, 0.3f, 0.7f);
		Play.LetGo();
	}

	[Fact]
	public void HeldBelowTheCentreAndJustRightOfItTheFoxBacksAwayMirrored()
	{
		Play.Start("L1");
		// A push down and slightly right backs the fox away: its z scale turns negative and it
		// ends more than 5 units behind its start.
		Play.Hold(25, -25, 0.5f);
		Assert.True(Fox.localScale.z < 0);
		Assert.True(Fox.position.z < -17);
		Play.LetGo();
	}

	[Fact]
	public void OnAndroidTheDesktopJoystickFollowsItsTouchUntilThatFingerLifts()
	{
		Play.Start("L1");
		// The platform changes after the level is built, so the stick is still the mouse script.
		// It is expected to follow the touch anyway.
		Application.platform = RuntimePlatform.Android;
		Play.Hold(0, 30, 0.5f);
		Assert.True(Fox.position.z > -9);
		Play.LetGo();
		Assert.Equal(0.15f, Play.Find("Joystick").transform.position.y, 3);
		Assert.False(StaticVariables.isHorseMoving);
		float z = Fox.position.z;
		Play.Hold(0, 120, 0.5f);
		Assert.Equal(0.2f, Play.Find("Joystick").transform.position.y, 3);
		Assert.True(Fox.position.z > z + 2);
		Play.LetGo();
		Assert.Equal(0.15f, Play.Find("Joystick").transform.position.y, 3);
	}

	[Fact]
	public void TheTouchJoystickMovesTheFoxButNotWhileTheGameIsPaused()
	{
		// The second argument builds the level with the touch stick, as the assert below confirms.
		Play.Start("L1", true);
		Assert.NotNull(Play.Find("Joystick").GetComponent<PlayerJoyStick>());
		Play.Hold(0, 60, 1);
		Assert.Equal("run", Play.Clip("Fox"));
		Assert.InRange(Fox.position.z, 5.9f, 6.3f);
		Play.LetGo();
		Assert.Equal(0.15f, Play.Find("Joystick").transform.position.y, 3);
		float z = Fox.position.z;
		// With game_Pause set, a full one-second push leaves the fox exactly where it was.
		StaticVariables.game_Pause = true;
		Play.Hold(0, 60, 1);
		Assert.Equal(z, Fox.position.z);
		Play.LetGo();
	}

	[Fact]
	public void AnAnimalFleesAlongItsPathWhileTheFoxIsNearAndStopsOnceItIsFar()
	{
		Play.Start("L1");
		// Path1, where the rabbit stands, is marked covered from the start.
		Assert.True(Play.Find("MainCamera").GetComponent<LevelManager>().pathCovered[0]);
		GameObject rabbit = Play.Find("Rabbit");
		VicinityCheck flee = rabbit.GetComponent<VicinityCheck>();
		Assert.Equal(30, flee.ScareDist);
		Play.Said();
		// The fox at the origin is 20 units from the rabbit at (0, 0, 20), which is inside
		// ScareDist 30. While the rabbit flees, ScareDist is 40.
		Fox.position = Vector3.zero;
		EngineHost.Run(0.5f);
		Assert.Equal("run", Play.Clip("Rabbit"));
		Assert.Contains("sound: Rabbit plays scare", Play.Said());
		Assert.InRange(rabbit.transform.position.z, 22, 23);
		Assert.Equal(40, flee.ScareDist);
		Fox.position = new Vector3(0, 0, 50);
		// percentage is set near the path's end; two frames later the rabbit is expected at z 20
		// to 21, by its first node.
		flee.percentage = 0.9995f;
		EngineHost.Run(2 / 60f);
		Assert.InRange(rabbit.transform.position.z, 20, 21);
		// At z -100 the fox is beyond 40 units, so the rabbit idles, its scare source goes off and
		// ScareDist returns to 30.
		Fox.position = new Vector3(0, 0, -100);
		EngineHost.Frame();
		Assert.Equal("idle", Play.Clip("Rabbit"));
		Assert.False(rabbit.GetComponent<AudioSource>().enabled);
		Assert.Equal(30, flee.ScareDist);
	}

	[Fact]
	public void AnAnimalWithTheFoxInFrontRunsTheOtherWayFromThePathsEnd()
	{
		Play.Start("L1");
		GameObject rabbit = Play.Find("Rabbit");
		// At z 45 the fox is 25 units in front of the rabbit. After one frame the rabbit is at the
		// far end, z 79 to 80, and it then runs back toward lower z.
		Fox.position = new Vector3(0, 0, 45);
		EngineHost.Frame();
		float z = rabbit.transform.position.z;
		EngineHost.Run(0.5f);
		Assert.InRange(z, 79, 80);
		Assert.True(rabbit.transform.position.z < z);
	}

	[Fact]
	public void AnimalsAndTheFoxComeDownToTheTerrain()
	{
		Play.Start("L1");
		Transform rabbit = Play.Find("Rabbit").transform;
		// The rabbit is lifted 3 units and the fox 5, and a short push sets the fox moving. A
		// second later both stand on the terrain's top at y 0.
		rabbit.position = new Vector3(0, 3, 20);
		Fox.position = new Vector3(0, 5, -12);
		Play.Hold(0, 20, 0.1f);
		Play.LetGo();
		EngineHost.Run(1);
		Assert.InRange(rabbit.position.y, 0, 0.5f);
		Assert.Equal(0, Fox.position.y, 3);
		Assert.True(Play.Find("Fox").GetComponent<CharacterController>().isGrounded);
	}
}
