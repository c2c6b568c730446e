/*
 * Load hooks Build into EngineHost, loads the named scene and runs one frame. Build then picks a
 * builder by the scene's name: one of the two menus, or Level for a level number. The small
 * helpers build on one another. Hud places an object on the HUD plane, Picture adds a sprite of
 * the same name, Button adds a tap collider, a click sound and DialogButton, and Hidden switches
 * any of them off. Level reads the level's row of Targets twice, once for the on-screen counters
 * and once for LevelManager, and places one animal per needed kind on consecutive paths.
 */
using UnityEngine;

/// <summary>
/// Builds each scene's objects with the game's scripts, wired as the scripts expect, with blank
/// placeholder sprites, textures, clips and sounds. HUD objects are on layer 5, seen by the
/// orthographic HUD camera, which stands far above the world.
/// </summary>
public static class Scenes
{
	/// <summary>Per level, the chickens, rabbits, goats and sheep to catch.</summary>
	public static readonly int[,] Targets = { { 0, 2, 0, 0 }, { 3, 2, 0, 0 }, { 3, 2, 0, 3 }, { 3, 4, 3, 0 }, { 6, 0, 3, 3 },
		{ 9, 8, 0, 0 }, { 0, 4, 6, 6 }, { 6, 6, 6, 6 }, { 9, 10, 3, 3 }, { 12, 10, 6, 6 } };
	/// <summary>
	/// The order matches the columns of Targets, and each entry serves both as an animal's object
	/// name and as its tag.
	/// </summary>
	static readonly string[] kinds = { "Chicken", "Rabbit", "Goat", "Sheep" };
	/// <summary>
	/// HUD objects sit at this height plus their own y, and the HUD camera stands at the same
	/// height. A button placed at y -3 therefore lands at world y 997.
	/// </summary>
	const float hudHeight = 1000;

	/// <summary>Loads the scene as the game does, then runs its first frame.</summary>
	public static void Load(string scene)
	{
		// The builder is set first, so the load that follows can use Build. The Splash branch's
		// own LoadLevel call relies on the same hook.
		EngineHost.SceneBuilder = Build;
		EngineHost.LoadScene(scene);
		EngineHost.Frame();
	}

	/// <summary>
	/// The two menu names are tested before the L-prefix branch. A name of L plus a number from 1
	/// to MaxLevels builds that level, so L3 builds level 3. L0, a bare L or any unknown name only
	/// logs.
	/// </summary>
	static void Build(string scene)
	{
		int level;
		if (scene == "WolfSelection")
		{
			WolfSelection();
		}
		else if (scene == "LevelSelection")
		{
			LevelSelection();
		}
		else if (scene.StartsWith("L") && int.TryParse(scene.Substring(1), out level) && level >= 1 && level <= StaticVariables.MaxLevels)
		{
			Level(level);
		}
		else if (scene == "Splash")
		{
			// The opening scene holds no script of the game; it goes on to the first screen.
			Application.LoadLevel("WolfSelection");
		}
		else
		{
			Debug.Log("no scene named " + scene);
		}
	}

	/// <summary>
	/// A blank asset whose only content is its name, so placeholders are told apart by name alone,
	/// such as a button's sprite and its Pressed sprite.
	/// </summary>
	static T Asset<T>(string name) where T : Object, new()
	{
		T asset = new T();
		asset.name = name;
		return asset;
	}

	/// <summary>
	/// Length and wrap mode are the only timing a clip carries. For example, howl lasts 2.5 s and
	/// plays Once.
	/// </summary>
	static AnimationClip Clip(string name, float length, WrapMode wrapMode)
	{
		AnimationClip clip = Asset<AnimationClip>(name);
		clip.length = length;
		clip.wrapMode = wrapMode;
		return clip;
	}

	/// <summary>
	/// Each call adds a new Animation, so an object must get all its clips in one call.
	/// </summary>
	static void Clips(GameObject go, params AnimationClip[] clips)
	{
		Animation animation = go.AddComponent<Animation>();
		foreach (AnimationClip clip in clips)
		{
			animation.AddClip(clip, clip.name);
		}
	}

	/// <summary>A HUD object at (x, y) in the HUD camera's units from the screen's centre.</summary>
	static GameObject Hud(string name, float x, float y, GameObject parent = null)
	{
		// The position is set in world terms before any parent is attached, so x and y count from
		// the screen's centre and not from the parent.
		GameObject go = new GameObject(name);
		go.layer = 5;
		go.transform.position = new Vector3(x, hudHeight + y, 0);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		return go;
	}

	static GameObject Picture(string name, float x, float y, GameObject parent = null)
	{
		GameObject go = Hud(name, x, y, parent);
		go.AddComponent<SpriteRenderer>().sprite = Asset<Sprite>(name);
		return go;
	}

	static GameObject Hidden(GameObject go)
	{
		// The same object is returned, so it can be hidden as it is made. Its children keep their
		// own active flag and show again when it is shown.
		go.SetActive(false);
		return go;
	}

	static GameObject Button(string name, float x, float y, GameObject parent = null)
	{
		GameObject go = Picture(name, x, y, parent);
		// A one-unit square serves as the tap target over the sprite.
		go.AddComponent<BoxCollider>().size = new Vector3(1, 1, 0.2f);
		go.AddComponent<AudioSource>();
		DialogButton button = go.AddComponent<DialogButton>();
		// texture1 is the very sprite shown now, and texture2 is a separate sprite, for example
		// PlayButtonPressed.
		button.texture1 = go.GetComponent<SpriteRenderer>().sprite;
		button.texture2 = Asset<Sprite>(name + "Pressed");
		button.hasTexture = true;
		button.buttonSound = Asset<AudioClip>("click");
		return go;
	}

	static GameObject Text(string name, float x, float y)
	{
		// Counters and the clock are text meshes at HUD height with no parent.
		GameObject go = Hud(name, x, y);
		go.AddComponent<TextMesh>();
		return go;
	}

	/// <summary>The HUD camera with the music and MusicSoundState.</summary>
	static GameObject HudCamera()
	{
		GameObject go = Hud("HUDCamera", 0, 0);
		go.tag = "HUDCamera";
		// Hud gave it the HUD height; moving it back to z -10 puts it in front of the HUD plane at
		// z 0.
		go.transform.position = new Vector3(0, hudHeight, -10);
		go.AddComponent<Camera>().orthographic = true;
		go.AddComponent<AudioSource>().clip = Asset<AudioClip>("music");
		MusicSoundState sounds = go.AddComponent<MusicSoundState>();
		sounds.buttonSound = Asset<AudioClip>("click");
		sounds.howlSound = Asset<AudioClip>("howl");
		sounds.biting = Asset<AudioClip>("biting");
		sounds.cameraStarting = Asset<AudioClip>("cameraStarting");
		sounds.attackSound = Asset<AudioClip>("attack");
		return go;
	}

	static void WolfSelection()
	{
		// The menu script sits on the HUD camera beside MusicSoundState, so both are found on one
		// object.
		WolfSelectionBehaviour wolves = HudCamera().AddComponent<WolfSelectionBehaviour>();
		wolves.nextButton = Button("NextButton", 5, -3);
		wolves.prevButton = Button("PrevButton", -5, -3);
		wolves.playButton = Button("PlayButton", 0, -3.5f);
		GameObject wolf = Hud("Wolf", 0, 0.5f);
		Clips(wolf, Clip("howl", 2.5f, WrapMode.Once));
		// wolfText sits on the Wolf at the same spot. Its Renderer's material texture is what the
		// tests read as the current skin.
		wolves.wolfText = Hud("wolfText", 0, 0.5f, wolf);
		wolves.wolfText.AddComponent<Renderer>();
		wolves.loadingScreen = Hidden(Picture("Loading", 0, 0));
	}

	static void LevelSelection()
	{
		LevelSelectionBehaviour selection = HudCamera().AddComponent<LevelSelectionBehaviour>();
		// Both arrays are sized to MaxLevels, and index i holds level i + 1.
		selection.levels = new GameObject[StaticVariables.MaxLevels];
		selection.locks = new GameObject[StaticVariables.MaxLevels];
		for (int i = 0; i < StaticVariables.MaxLevels; i++)
		{
			// Two rows of five. The % and * bind before the +, so i = 7 gives x = -5 + 2 * 2.5 =
			// 0, and since 7 is 5 or more, y = -1.5.
			float x = -5 + i % 5 * 2.5f, y = i < 5 ? 1.5f : -1.5f;
			// Buttons start hidden and locks start shown, each lock half a unit down and to the
			// right of its button.
			selection.levels[i] = Hidden(Button("L" + (i + 1), x, y));
			selection.locks[i] = Picture("Lock" + (i + 1), x + 0.5f, y - 0.5f);
		}
		selection.loadingScreen = Hidden(Picture("Loading", 0, 0));
	}

	/// <summary>
	/// A level: the HUD, the main camera with LevelController and LevelManager, the terrain, the
	/// Fox facing up Path1, eleven straight paths, and one animal of each kind the level needs,
	/// each on its own path, the first on Path1.
	/// </summary>
	static void Level(int level)
	{
		GameObject hudCamera = HudCamera();
		GamePlayTapBehaviour tap = hudCamera.AddComponent<GamePlayTapBehaviour>();
		// HomePause groups the pause and home buttons, so both switch through one object, which
		// LevelController is given.
		GameObject homePause = Hud("HomePause", 0, 0);
		tap.pauseButton = Button("PauseButton", 6, 4, homePause);
		tap.inGameHomeButton = Button("HomeButton", 4.8f, 4, homePause);
		tap.howlButton = Button("HowlButton", 6, -3.5f);
		tap.bg = Hidden(Picture("Bg", 0, 0));
		// Popups are hidden parents whose buttons stay active, so a button shows only while its
		// popup does.
		tap.pausePopup = Hidden(Hud("PausePopup", 0, 0));
		tap.pauseResumeButton = Button("ResumeButton", 0, 1, tap.pausePopup);
		tap.pauseRetryButton = Button("Pause_RetryButton", -2, -1, tap.pausePopup);
		tap.pauseHomeButton = Button("Pause_HomeButton", 0, -1, tap.pausePopup);
		tap.pauseMusicToggle = Button("MusicToggle", 2, -1, tap.pausePopup);
		tap.homePopup = Hidden(Hud("HomePopup", 0, 0));
		tap.homeYesButton = Button("YesButton", -1.5f, -1, tap.homePopup);
		tap.homeNoButton = Button("NoButton", 1.5f, -1, tap.homePopup);
		// The LevelComplete and GameOver screens themselves go to LevelController and TimerScores;
		// tap holds only their buttons.
		GameObject complete = Hidden(Hud("LevelComplete", 0, 0));
		tap.completeHomeButton = Button("Home_CButton", -1.5f, -2, complete);
		tap.completeNextButton = Button("Next_CButton", 1.5f, -2, complete);
		GameObject over = Hidden(Hud("GameOver", 0, 0));
		tap.overHomeButton = Button("Over_HomeButton", -1.5f, -2, over);
		tap.overRetryButton = Button("Over_RetryButton", 1.5f, -2, over);
		tap.loadingScreen = Hidden(Picture("Loading", 0, 0));
		new GameObject("UnityAds").AddComponent<UnityAdsVideo>();

		AnimalCount count = Hud("AnimalCount", -5, 4).AddComponent<AnimalCount>();
		count.textChicken = Text("ChickenText", -6, 3.4f);
		count.textRabbit = Text("RabbitText", -5, 3.4f);
		count.textGoat = Text("GoatText", -4, 3.4f);
		count.textSheep = Text("SheepText", -3, 3.4f);
		// Row level - 1 is read: level 1 is row 0, {0, 2, 0, 0}, which means two rabbits and
		// nothing else.
		count.TotalChicken = Targets[level - 1, 0];
		count.TotalRabbit = Targets[level - 1, 1];
		count.TotalGoat = Targets[level - 1, 2];
		count.TotalSheep = Targets[level - 1, 3];

		TimerScores timer = Hud("Timer", 0, 4).AddComponent<TimerScores>();
		tap.scoreTime = timer.gameObject;
		// Two minutes with no seconds, so the clock starts at 2:0.
		timer.minutes = 2;
		timer.timeText = Text("TimeText", 0, 4);
		timer.socreText = Text("ScoreText", 1.5f, 4);
		// The timer is handed the same objects tap holds, so either script switching them affects
		// the same screen.
		timer.GameOver = over;
		timer.inGamePause = tap.pauseButton;
		timer.inGameHome = tap.inGameHomeButton;
		timer.howlButton = tap.howlButton;
		timer.bg = tap.bg;

		GameObject mainCamera = new GameObject("MainCamera");
		mainCamera.tag = "MainCamera";
		// The camera stands 20 up at z -32, behind the fox, pitched 35 degrees down toward the
		// paths, which run from z 20 to 80.
		mainCamera.transform.position = new Vector3(0, 20, -32);
		mainCamera.transform.rotation = Quaternion.Euler(35, 0, 0);
		mainCamera.AddComponent<Camera>();

		GameObject terrain = new GameObject("Terrain");
		terrain.tag = "Terrain";
		// The 400 by 1 by 400 box is centred half a unit down, so its top face lies at y 0 (-0.5 +
		// 0.5).
		terrain.layer = 8;
		BoxCollider ground = terrain.AddComponent<BoxCollider>();
		ground.size = new Vector3(400, 1, 400);
		ground.center = new Vector3(0, -0.5f, 0);

		GameObject fox = new GameObject("Fox");
		tap.player = fox;
		fox.transform.position = new Vector3(0, 0, -12);
		fox.transform.localScale = Vector3.one * 9.555258f;
		// idle and bite are kept in variables because AnimalHit and TimerScores must hold the very
		// clips the fox's Animation has.
		AnimationClip idle = Clip("idle1", 2, WrapMode.Loop), bite = Clip("bite", 0.5f, WrapMode.Once);
		Clips(fox, idle, Clip("idle2", 2, WrapMode.Loop), Clip("run", 1, WrapMode.Loop), Clip("walk", 1, WrapMode.Loop), Clip("howl", 2.5f, WrapMode.Once), bite);
		CharacterController body = fox.AddComponent<CharacterController>();
		// A centre of 0.1 with a half-height of 0.1 puts the capsule's bottom at the fox's local
		// origin.
		body.radius = 0.1f;
		body.height = 0.2f;
		body.center = new Vector3(0, 0.1f, 0);
		fox.AddComponent<GroundAnimal>();
		GameObject blood = new GameObject("Blood");
		// The blood starts 100 units below the ground, out of view.
		blood.transform.position = new Vector3(0, -100, 0);
		blood.AddComponent<SpriteRenderer>().sprite = Asset<Sprite>("blood");
		AnimalHit hit = fox.AddComponent<AnimalHit>();
		hit.MainCam = mainCamera.GetComponent<Camera>();
		hit.HUDCam = hudCamera.GetComponent<Camera>();
		hit.redBlood = blood;
		hit.Player = fox;
		hit.scoreTime = timer.gameObject;
		hit.attackSequence = Asset<AudioClip>("attack");
		hit.PlayerBiteAnimation = bite;
		hit.PlayerIdleAnimation = idle;
		timer.PlayerIdleAnimation = idle;

		tap.controls = new GameObject("Controls");
		tap.joyStick = new GameObject("Joystick");
		// This is the resting spot. The tests expect y 0.2 at a full push and 0.15 again after
		// letting go.
		tap.joyStick.transform.position = new Vector3(0.1f, 0.15f, 0);
		tap.joyStick.transform.parent = tap.controls.transform;
		// The inset is 100 by 100 pixels, centred on the stick's position.
		tap.joyStick.AddComponent<GUITexture>().pixelInset = new Rect(-50, -50, 100, 100);
		tap.joyStick.AddComponent<MultiResolutionObject>();
		timer.controls = tap.controls;
		// The stick script is chosen once, while the level is built. Changing the platform
		// afterwards leaves the mouse script in place.
		if (Application.platform == RuntimePlatform.Android)
		{
			PlayerJoyStick stick = tap.joyStick.AddComponent<PlayerJoyStick>();
			stick.player = fox.transform;
			stick.playerSpeed = 12;
			stick.MainCamera = mainCamera;
		}
		else
		{
			PlayerJoyStickMouse stick = tap.joyStick.AddComponent<PlayerJoyStickMouse>();
			stick.player = fox.transform;
			stick.playerSpeed = 12;
			stick.MainCamera = mainCamera;
		}

		LevelController controller = mainCamera.AddComponent<LevelController>();
		controller.Controls = tap.controls;
		controller.HowlButton = tap.howlButton;
		controller.HomePause = homePause;
		controller.LevelComplete = complete;
		controller.bg = tap.bg;
		controller.scoreTime = timer.gameObject;

		LevelManager manager = mainCamera.AddComponent<LevelManager>();
		// These are the same Targets row values given to AnimalCount above.
		manager.ChickenCount = Targets[level - 1, 0];
		manager.RabbitCount = Targets[level - 1, 1];
		manager.GoatCount = Targets[level - 1, 2];
		manager.SheepCount = Targets[level - 1, 3];
		// There is one flag per path, so both arrays hold eleven entries.
		manager.pathCovered = new bool[11];
		manager.pathArr = new iTweenPath[11];
		for (int i = 0; i < 11; i++)
		{
			// (i + 1) / 2 is integer division, then the sign alternates. i = 0 gives 0, i = 1
			// gives 30, i = 2 gives -30, i = 3 gives 60, up to i = 10 giving -150. Path1 therefore
			// lies straight ahead of the fox.
			float x = (i + 1) / 2 * (i % 2 == 1 ? 30 : -30);
			manager.pathArr[i] = new GameObject("Path" + (i + 1)).AddComponent<iTweenPath>();
			// Each path is straight along z, through 20, 50 and 80.
			manager.pathArr[i].nodes = new Vector3[] { new Vector3(x, 0, 20), new Vector3(x, 0, 50), new Vector3(x, 0, 80) };
		}

		// path advances only when an animal is placed, so skipped kinds leave no gap. Level 3, {3,
		// 2, 0, 3}, puts Chicken on Path1, Rabbit on Path2 and Sheep on Path3.
		int path = 0;
		for (int k = 0; k < 4; k++)
		{
			if (Targets[level - 1, k] == 0)
			{
				continue;
			}
			// One animal stands for however many of its kind the level counts.
			GameObject animal = new GameObject(kinds[k]);
			animal.tag = kinds[k];
			animal.transform.position = manager.pathArr[path].nodes[0];
			// Each animal gets its own fresh idle and run clips.
			AnimationClip animalIdle = Clip("idle", 2, WrapMode.Loop), animalRun = Clip("run", 1, WrapMode.Loop);
			Clips(animal, animalIdle, animalRun);
			AudioSource scare = animal.AddComponent<AudioSource>();
			scare.clip = Asset<AudioClip>("scare");
			// The scare sound starts off; the tests expect VicinityCheck to switch it on while
			// fleeing.
			scare.enabled = false;
			BoxCollider box = animal.AddComponent<BoxCollider>();
			// A 1.5 cube centred 0.75 up rests its bottom at y 0.
			box.size = new Vector3(1.5f, 1.5f, 1.5f);
			box.center = new Vector3(0, 0.75f, 0);
			VicinityCheck flee = animal.AddComponent<VicinityCheck>();
			flee.player = fox;
			flee.IdleAnimation = animalIdle;
			flee.RunningAnimation = animalRun;
			flee.camObject = mainCamera;
			// The increment happens here, after the position above read the same index, so both
			// refer to one path.
			flee.pathGameObj = manager.pathArr[path++].gameObject;
			flee.speed = 0.0015f;
			AnimalPointer pointer = animal.AddComponent<AnimalPointer>();
			pointer.targetArrow = Asset<Texture>("arrow");
			pointer.cam = mainCamera.GetComponent<Camera>();
			pointer.camObject = mainCamera;
			animal.AddComponent<GravityScript>();
		}
	}
}
