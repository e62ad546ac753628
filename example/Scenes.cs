/*
 * Builds each scene in code by creating GameObjects with Make, adding the game's components to
 * them and setting the fields a designer would set in the editor. Register hands StartMenu, Photon
 * and IntroMenu to Host by name, and Program calls it before Host.LoadScene. Photon and IntroMenu
 * share Scenery, and Level builds the level prefabs that the run components take in prefabList.
 * Components that look each other up with GetComponent, such as FLightChanger, are put on the same
 * object.
 */
using UnityEngine;

/// <summary>
/// Builds the game's scenes in code, as the scene files of the Unity project would: the objects,
/// the game's own scripts on them and the values a designer sets. Art is blank placeholders.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Registers the scenes in build order.
	/// </summary>
	public static void Register () {
		// These names are what Host.LoadScene and Application.LoadLevel receive; Program loads
		// StartMenu when no scene is named.
		Host.AddScene ("StartMenu", StartMenu);
		Host.AddScene ("Photon", Photon);
		Host.AddScene ("IntroMenu", IntroMenu);
	}

	static void StartMenu () {
		Licence ();

		GameObject help = Make ("Help", 0.5f, 0.5f);
		GUITexture helpTexture = help.AddComponent<GUITexture> ();
		helpTexture.texture = new Texture2D { name = "HelpTexture" };
		help.AddComponent<GUIText> ().text = "Space or a touch on the left switches the light; in the dark, Up and Down or a touch on the right change lanes.";
		help.AddComponent<HelpGUIManager> ().textOnTablet = " Touch the screen to go back.";
		help.AddComponent<DeactivateAtStart> ();

		// The object is made a prefab through Host.MakePrefab and is then given to the menu GUI as
		// scrollControllPrefab.
		GameObject scroll = Make ("ScrollControll");
		scroll.AddComponent<ScrollControll> ();
		Host.MakePrefab (scroll);

		GameObject menu = Make ("Menu");
		StarMenuMusicManager music = menu.AddComponent<StarMenuMusicManager> ();
		// AudioSource counts 44100 samples a second, so the intro lasts 8 seconds and the loop 16.
		// Each clip sits on its own child of Menu, so the two AudioSources are on separate
		// objects.
		music.intro = Sound ("MenuIntro", 8 * 44100, Make ("MenuIntro", 0, 0, 0, menu));
		music.loop = Sound ("MenuLoop", 16 * 44100, Make ("MenuLoop", 0, 0, 0, menu));
		// Only the loop loops: AudioSource.isPlaying stays true past the clip's end only when loop
		// is set.
		music.loop.loop = true;
		StartMenuGuiManager gui = menu.AddComponent<StartMenuGuiManager> ();
		gui.InGameMenuSkin = new GUISkin ();
		gui.AboutMenuSkin = new GUISkin ();
		gui.InGameMenuTitleSkin = new GUISkin ();
		gui.BackButtonSkin = new GUISkin ();
		gui.toggleOn16x16 = new Texture2D { name = "toggleOn16x16" };
		gui.toggleOff16x16 = new Texture2D { name = "toggleOff16x16" };
		gui.toggleOn32x32 = new Texture2D { name = "toggleOn32x32" };
		gui.toggleOff32x32 = new Texture2D { name = "toggleOff32x32" };
		gui.toggleOn64x64 = new Texture2D { name = "toggleOn64x64" };
		gui.toggleOff64x64 = new Texture2D { name = "toggleOff64x64" };
		gui.toggleOn128x128 = new Texture2D { name = "toggleOn128x128" };
		gui.toggleOff128x128 = new Texture2D { name = "toggleOff128x128" };
		gui.helpTexture = helpTexture;
		gui.BoldFont = new Font { name = "Bold" };
		gui.star = new Texture2D { name = "star" };
		gui.starbw = new Texture2D { name = "starbw" };
		gui.hProportion = 80;
		gui.wProportion = 80;
		gui.chivatex = Make ("Chivatex", 0.01f, 0.01f).AddComponent<GUIText> ();
		gui.scrollControllPrefab = scroll;

		MainMenuPhotonRotation rotation = Make ("Photon", 0, 0, 5).AddComponent<MainMenuPhotonRotation> ();
		rotation.rotateY = 90;

		GameObject fingers = Make ("Fingers", 0.9f, 0.01f);
		fingers.AddComponent<FTouchDemo> ().fingersText = fingers.AddComponent<GUIText> ();

		// Application.Quit sends OnApplicationQuit, which Program relies on to save the prefs;
		// Photon adds the same component to its own scene.
		Make ("Prefs").AddComponent<SavePlayerPrefOnExiting> ();
	}

	static void Photon () {
		Licence ();

		// Traced through Level, a length of 40 puts the floor at x 20, y 0.5, the boxes at (25,
		// 2.5) and (32, 1.5), and the end marker at x 39.5.
		GameObject startLevel = Level ("StartLevel", 40, 1.5f, 25, 1, 32, 0);
		// The power-up gets a 0.8 trigger box like the obstacle boxes and is made a prefab;
		// run.powerUp takes it below, with powerUpProbability 0.3.
		GameObject powerUp = Make ("PowerUp");
		Trigger (powerUp);
		Host.MakePrefab (powerUp);

		// Of the tuple, background and hitSound go to the run, lightSound and sceneryLights to
		// FLightChanger, and particles to PauseResumeParticles and InGameStatus.
		var (background, hitSound, lightSound, sceneryLights, particles) = Scenery ();
		particles.AddComponent<PauseResumeParticles> ();

		GameObject battery = Make ("Battery", 0.85f, 0.95f);
		battery.AddComponent<GUITexture> ();
		GUIEnergyManager energyManager = battery.AddComponent<GUIEnergyManager> ();
		// Cell puts each cell at y 0.95 and z 1, 0.02 apart from x 0.86 to 0.94, with
		// BatteryPercent after them at 0.96. In Unity a GUI element of higher z is drawn over one
		// of lower z, so the cells sit over the battery's texture at z 0.
		energyManager.bb1 = Cell ("Cell1", 0.86f);
		energyManager.bb2 = Cell ("Cell2", 0.88f);
		energyManager.bb3 = Cell ("Cell3", 0.90f);
		energyManager.bb4 = Cell ("Cell4", 0.92f);
		energyManager.bb5 = Cell ("Cell5", 0.94f);
		energyManager.BatteryPercent = Make ("BatteryPercent", 0.96f, 0.95f).AddComponent<GUIText> ();

		GameObject overlay = Make ("AchievementOverlay");
		overlay.AddComponent<HideAchievementOn3Frame> ();
		Make ("AchievementTitleText", 0.5f, 0.6f, 0, overlay).AddComponent<GUIText> ();
		Make ("AchievementDescriptionText", 0.5f, 0.5f, 0, overlay).AddComponent<GUIText> ();
		GameObject keyboardHelper = Make ("KeyboardHelper", 0.3f, 0.05f);
		keyboardHelper.AddComponent<GUIText> ().text = "Space: light   Up/Down: lanes in the dark   Esc: pause";
		GameObject loadedText = Make ("LoadedText", 0.7f, 0.05f);
		loadedText.AddComponent<GUIText> ();
		loadedText.AddComponent<LoadedTextScript> ();
		Make ("Prefs").AddComponent<SavePlayerPrefOnExiting> ();

		// The player's 0.8 box is not a trigger, while the obstacle boxes and power-ups are; Host
		// sends OnTriggerEnter when their bounds begin to overlap.
		GameObject player = Make ("Player", 0, 2.5f);
		Collide (player);
		// Both lights are siblings under the player. FLightChanger toggles PlayerLights together
		// with SceneryLights, while the red PlayerLight goes to FPlayerVerticalMovement as
		// darkLight and is not toggled with them.
		GameObject playerLights = Make ("PlayerLights", 0, 0, 0, player);
		playerLights.AddComponent<Light> ();
		GameObject playerLight = Make ("PlayerLight", 0, 0, 0, player);
		playerLight.AddComponent<Light> ().color = new Color (1, 0, 0);

		// FLightChanger reads velocity from this component and handles the light only while it is
		// above 0.
		FPlayerHorizontalMovement run = player.AddComponent<FPlayerHorizontalMovement> ();
		run.velocity = 10;
		run.acceleration = 0.1f;
		run.sounds = hitSound;
		run.backGround = background;
		run.bgVelocityFactor = 0.5f;
		run.startLevel = startLevel;
		// With firstLane 1.5, Gate's pairs put boxes at (10, 1.5), (10, 3.5) and (20, 2.5), and
		// Stairs's at (8, 3.5), (15, 2.5) and (22, 1.5). Both levels end at x 29.5.
		run.prefabList.Add (Level ("Gate", 30, 1.5f, 10, 0, 10, 2, 20, 1));
		run.prefabList.Add (Level ("Stairs", 30, 1.5f, 8, 2, 15, 1, 22, 0));
		run.levelCreationDistance = 20;
		run.distanceText = Make ("Distance", 0.05f, 0.95f).AddComponent<GUIText> ();
		run.powerUp = powerUp;
		run.powerUpProbability = 0.3f;
		run.puEnergyIncrease = 100;
		run.boxShinningMaterial = new Material { name = "BoxShinning" };

		// These energy values belong to FPlayerVerticalMovement and are separate from
		// FLightChanger's lightEnergy.
		FPlayerVerticalMovement lanes = player.AddComponent<FPlayerVerticalMovement> ();
		lanes.energy = 2.5f;
		lanes.energyMin = 1.5f;
		lanes.energyMax = 3.5f;
		lanes.darkLight = playerLight;
		lanes.smoothAcceleration = 0.001f;

		// At 25 per second, the starting 500 lasts 20 seconds with the light on. At 0,
		// FLightChanger switches the light off and won't switch it on until increaseEnergy raises
		// it, up to 1000.
		FLightChanger light = player.AddComponent<FLightChanger> ();
		light.playerLights = playerLights;
		light.sceneryLights = sceneryLights;
		light.sounds = lightSound;
		light.lightEnergy = 500;
		light.energyPerSecond = 25;
		light.energyManager = energyManager;

		// FLightChanger.Update fetches AchievementManager with GetComponent every frame to pass on
		// the light energy, and it finds both movement components the same way, so all of them
		// must be on the player with it.
		player.AddComponent<AchievementManager> ();

		// The camera is at the player's height of 2.5 and 10 units back along z. The music's 60 ×
		// 44100 samples come to 60 seconds at AudioSource's rate, and it loops.
		GameObject camera = Make ("MainCamera", 0, 2.5f, -10);
		camera.AddComponent<Camera> ();
		AudioSource gameMusic = Sound ("GameMusic", 60 * 44100, camera);
		gameMusic.loop = true;
		MainCameraFollower follower = camera.AddComponent<MainCameraFollower> ();
		follower.player = player;
		follower.noZoomOffset = 5;
		camera.AddComponent<MusicStarter> ().music = gameMusic;
		camera.AddComponent<HiResScreenShots> ().superSize = 2;

		GameObject status = Make ("InGameStatus");
		InGameStatus inGameStatus = status.AddComponent<InGameStatus> ();
		inGameStatus.objetos.Add (player);
		inGameStatus.objetos.Add (particles);

		InGameGUIManager gui = player.AddComponent<InGameGUIManager> ();
		gui.EndSentences = new string[] {
			"To be, or not to be: that is the question.",
			"Our doubts are traitors.",
			"What's done can't be undone."
		};
		gui.SupportSentenceProb = 0.3f;
		gui.SupportSentences = new string[] {
			"Enjoying the demo? Support Science! and buy the game.",
			"The full game is the same game, bought to support us."
		};
		gui.menuBoxWidthProportion = 60;
		gui.menuBoxHeightProportion = 40;
		gui.InGameMenuSkin = new GUISkin ();
		gui.InGameMenuTitleSkin = new GUISkin ();
		gui.timeToShowAchievement = 3;
		gui.drawStar = new Texture2D { name = "star" };
		gui.achievementGUI = overlay;
		gui.keyboardHelper = keyboardHelper;
		gui.mainCamera = camera.GetComponent<Camera> ();
		gui.inGameStatusGameObject = status;
	}

	/// <summary>
	/// The first version of the run.
	/// </summary>
	static void IntroMenu () {
		// Unlike Photon, this scene builds no LicenceManager, battery, power-ups or achievements,
		// and the player gets the PlayerHorizontalMovement, PlayerVerticalMovement and
		// LightChanger components.
		var (background, hitSound, lightSound, sceneryLights, particles) = Scenery ();

		GameObject player = Make ("Player", 0, 2);
		Collide (player);
		GameObject playerLights = Make ("PlayerLights", 0, 0, 0, player);
		playerLights.AddComponent<Light> ();
		// Here DarkLight is a child of PlayerLights, not its sibling as in Photon, so in Unity it
		// is active in the hierarchy only while PlayerLights is.
		GameObject darkLight = Make ("DarkLight", 0, 0, 0, playerLights);
		darkLight.AddComponent<Light> ().color = new Color (1, 0, 0);

		PlayerHorizontalMovement run = player.AddComponent<PlayerHorizontalMovement> ();
		run.velocity = 8;
		run.sounds = hitSound;
		run.backGround = background;
		run.bgVelocityFactor = 0.5f;
		// With firstLane 1, the floor sits at y 0. Gate's boxes are at (10, 1), (10, 3) and (20,
		// 2), and Stairs's are at (12, 3), (18, 2) and (24, 1).
		run.prefabList.Add (Level ("Gate", 30, 1, 10, 0, 10, 2, 20, 1));
		run.prefabList.Add (Level ("Stairs", 30, 1, 12, 2, 18, 1, 24, 0));

		PlayerVerticalMovement lanes = player.AddComponent<PlayerVerticalMovement> ();
		lanes.energy = 2;
		lanes.energyMin = 1;
		lanes.energyMax = 3;
		lanes.randomHighLimit = 0.9f;
		lanes.randomLowLimit = 0.1f;
		lanes.darkLight = darkLight;
		// Local offsets of +1 and −1 put the spheres at y 3 and 1 while the player is at y 2.
		lanes.topSphere = Make ("TopSphere", 0, 1, 0, player);
		lanes.bottonSphere = Make ("BottomSphere", 0, -1, 0, player);

		LightChanger light = player.AddComponent<LightChanger> ();
		light.playerLights = playerLights;
		light.sceneryLights = sceneryLights;
		light.sounds = lightSound;
		light.background = background;
		light.particles = particles;

		GameObject camera = Make ("MainCamera", 0, 2.5f, -10);
		camera.AddComponent<Camera> ();
		MainCameraFollower follower = camera.AddComponent<MainCameraFollower> ();
		follower.player = player;
		follower.lightOffset = 5;
		follower.darkOffset = 2;
		follower.lightField = 60;
		follower.darkField = 40;
		follower.lerpSmooth = 2;
		follower.zoomMode = true;
	}

	/// <summary>
	/// The parent is set first: in Unity, setting transform.parent keeps the world position, so the
	/// localPosition set afterwards places the object relative to its parent. With no parent, it is
	/// the world position.
	/// </summary>
	static GameObject Make (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null) {
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	/// <summary>
	/// Only StartMenu and Photon call this. The object gets the LicenceManager tag as well as the
	/// name.
	/// </summary>
	static void Licence () {
		GameObject licence = Make ("LicenceManager");
		licence.tag = "LicenceManager";
		licence.AddComponent<LicenceManager> ();
	}

	/// <summary>
	/// The clip's length is given in samples, which AudioSource turns into seconds at 44100 a
	/// second: 22050 is half a second and 11025 a quarter.
	/// </summary>
	static AudioSource Sound (string clip, int samples, GameObject owner) {
		AudioSource audio = owner.AddComponent<AudioSource> ();
		audio.clip = new AudioClip { name = clip, samples = samples };
		return audio;
	}

	static GUITexture Cell (string name, float x) {
		return Make (name, x, 0.95f, 1).AddComponent<GUITexture> ();
	}

	/// <summary>
	/// BoxCollider multiplies this 0.8 size by the object's lossy scale, so the box is 0.8 wide
	/// only on unscaled objects.
	/// </summary>
	static void Collide (GameObject go) {
		go.AddComponent<BoxCollider> ().size = new Vector3 (0.8f, 0.8f, 0.8f);
	}

	/// <summary>
	/// This relies on Collide having just added the object's only BoxCollider, which GetComponent
	/// then finds.
	/// </summary>
	static void Trigger (GameObject go) {
		Collide (go);
		go.GetComponent<BoxCollider> ().isTrigger = true;
	}

	/// <summary>
	/// The scenery of a run: a background 100 wide with its child 0 at its far edge, the sounds of a
	/// hit and of the light, the scenery lights and the particles.
	/// </summary>
	static (GameObject, GameObject, GameObject, GameObject, GameObject) Scenery () {
		// A collider size of (10, 1, 0) times the scale (10, 5, 1) gives bounds 100 wide, 5 high
		// and 0 deep around (0, 2.5, 10). These bounds don't reach the player's box while it is at
		// z 0, since |10 − 0| × 2 = 20 is more than 0 + 0.8.
		GameObject background = Make ("Background", 0, 2.5f, 10);
		background.transform.localScale = new Vector3 (10, 5, 1);
		background.AddComponent<BoxCollider> ().size = new Vector3 (10, 1, 0);
		background.AddComponent<Renderer> ().materials = new Material[] { new Material { name = "Background" } };
		// A local x of 5 times the parent's x scale of 10 is world x 50, the right edge of the
		// 100-wide bounds.
		Make ("BackgroundEnd", 5, 0, 0, background);
		GameObject hitSound = Make ("HitSound");
		// The objects are returned, not the AudioSources; FLightChanger fetches the source with
		// GetComponent when it plays the sound.
		Sound ("HitSound", 22050, hitSound);
		GameObject lightSound = Make ("LightSound");
		Sound ("LightSound", 11025, lightSound);
		GameObject sceneryLights = Make ("SceneryLights");
		sceneryLights.AddComponent<Light> ();
		GameObject particles = Make ("Particles");
		particles.AddComponent<ParticleSystem> ();
		return (background, hitSound, lightSound, sceneryLights, particles);
	}

	/// <summary>
	/// A level prefab: a floor as child 0, obstacle boxes given as pairs of x and lane, and an end
	/// marker that LevelEndPosition reads.
	/// </summary>
	static GameObject Level (string name, float length, float firstLane, params float[] obstacles) {
		GameObject level = Make (name);
		level.AddComponent<LevelEndPosition> ();
		// The floor is made first, so it is child 0. It is centred at half the length, one unit
		// below firstLane.
		GameObject floor = Make ("Floor", length / 2, firstLane - 1, 0, level);
		floor.AddComponent<Renderer> ().materials = new Material[] { new Material { name = "Floor" } };
		// obstacles holds pairs of x and lane offset, read two at a time; each box is placed at
		// firstLane plus its offset.
		for (int i = 0; i < obstacles.Length; i += 2) {
			GameObject box = Make ("Box", obstacles [i], firstLane + obstacles [i + 1], 0, level);
			Trigger (box);
			box.AddComponent<Renderer> ().materials = new Material[] { new Material { name = "Box" } };
		}
		// The End marker is made last and sits half a unit short of the length, for example at
		// 29.5 for a length of 30.
		Make ("End", length - 0.5f, 0, 0, level);
		// The level is made a prefab only once its floor, boxes and End marker are in place.
		Host.MakePrefab (level);
		return level;
	}
}
