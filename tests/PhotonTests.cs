/*
 * Drives the in-game "Photon" scene through the test host. Each test loads the scene and advances
 * it with frames, key presses, touches and clicks. It then checks component fields, found objects,
 * the text lines returned by Lines () and saved PlayerPrefs. Tests that need the game-over menu
 * reach it through RunToGameOver. Tests that count frames depend on how many frames pass between
 * their checks.
 */
using System.IO;
using System.Linq;
using BigGustave;
using UnityEngine;
using Xunit;

public class PhotonTests : GameTest {

	[Fact]
	public void TheRunGoesForwardSpawningLevelsPowerUpsAndTheLitBackground () {
		Load ("Photon");
		FPlayerHorizontalMovement run = Get<FPlayerHorizontalMovement> ("Player");
		// godMode and a power-up probability of 1 are set so that a power-up exists to be found
		// after 450 frames.
		run.godMode = true;
		run.powerUpProbability = 1;
		Host.Frames (450);
		float x = run.transform.position.x;
		// The distance line is x truncated to int, so an x of 78.6 must show as "Distance: 78".
		Assert.InRange (x, 77, 79);
		Assert.Contains ("Distance: " + (int)x, Lines ());
		Assert.True (GameObject.Find ("Gate(Clone)") != null || GameObject.Find ("Stairs(Clone)") != null);
		// A power-up lies just past the start of the level it came with.
		float powerUpX = GameObject.Find ("PowerUp(Clone)").transform.position.x;
		// Select over GameObject.Find turns both names into objects, null where absent. At least
		// one level must sit exactly 2 units before the power-up, compared with float equality.
		Assert.Contains (new[] { "Gate(Clone)", "Stairs(Clone)" }.Select (GameObject.Find), level => level != null && level.transform.position.x + 2 == powerUpX);
		// The background scale is 20 after this long run, while TryAgainRestartsEverything expects
		// 10 after a restart.
		Assert.Equal (20, GameObject.Find ("Background").transform.localScale.x);
		// With a pre-built level, no start level is made and the run goes on.
		Host.LoadScene ("Photon");
		run = Get<FPlayerHorizontalMovement> ("Player");
		// levelBuild is set right after the reload, before any frame runs, so no StartLevel clone
		// is made and the player is near x=10 after 60 frames.
		run.levelBuild = true;
		Host.Frames (60);
		Assert.Null (GameObject.Find ("StartLevel(Clone)"));
		Assert.InRange (run.transform.position.x, 9, 11);
	}

	[Fact]
	public void LanesMoveOnlyInTheDarkWithinTheLimitsAndColourTheLight () {
		Load ("Photon");
		FPlayerVerticalMovement lanes = Get<FPlayerVerticalMovement> ("Player");
		// With the light on, the up press leaves energy at 2.5. After Space turns it off, the same
		// press raises it by one, to 3.5.
		Press (KeyCode.UpArrow);
		Assert.Equal (2.5f, lanes.energy);
		Press (KeyCode.Space);
		Press (KeyCode.UpArrow);
		Assert.Equal (3.5f, lanes.energy);
		// A further press after a frame stays at 3.5, the top this test checks.
		Host.Frame ();
		Press (KeyCode.UpArrow);
		Assert.Equal (3.5f, lanes.energy);
		// A touch at (1000, 100) lowers the lane by one, from 3.5 back to 2.5.
		TouchAt (1000, 100);
		Assert.Equal (2.5f, lanes.energy);
		Host.Frames (120);
		// After 120 frames the player's y has settled on the lane value to 2 decimals.
		Assert.Equal (2.5f, lanes.transform.position.y, 2);
		// The light's hue must match the hue that GUIEnergyManager gives for the current
		// lightEnergy.
		float hue = GUIEnergyManager.GetEnergyHSB (Get<FLightChanger> ("Player").lightEnergy).h;
		Assert.Equal (hue, new HSBColor (Get<Light> ("PlayerLight").color).h, 2);
	}

	[Fact]
	public void TheLightSpendsEnergyOnlyWhileOnAndNotWhenEmpty () {
		Load ("Photon");
		FLightChanger light = Get<FLightChanger> ("Player");
		Host.Frames (60);
		// After 60 frames energy is 474–476 and the battery shows 47%, which fits energy/10
		// truncated. The power-up test's 597–599 showing 59% fits the same rule.
		Assert.InRange (light.lightEnergy, 474, 476);
		Assert.Contains ("BatteryPercent: 47%", Lines ());
		// Only the first three Cell lines are compared: two cells at z=1 and the third at z=-1.
		Assert.Equal (new[] { "Cell1 z=1", "Cell2 z=1", "Cell3 z=-1" }, Lines ().Where (l => l.StartsWith ("Cell")).Take (3));
		// Space turns the light off, and 30 dark frames must leave lightEnergy unchanged.
		Press (KeyCode.Space);
		Assert.False (light.isLightsOn ());
		float dark = light.lightEnergy;
		Host.Frames (30);
		Assert.Equal (dark, light.lightEnergy);
		TouchAt (100, 100);
		Assert.True (light.isLightsOn ());
		// At 0.1 energy one frame turns the light off, and Space then cannot turn it back on.
		light.lightEnergy = 0.1f;
		Host.Frame ();
		Assert.False (light.isLightsOn ());
		Press (KeyCode.Space);
		Assert.False (light.isLightsOn ());
	}

	[Fact]
	public void APickedPowerUpRaisesTheBatteryUpTo1000 () {
		Load ("Photon");
		FPlayerHorizontalMovement run = Get<FPlayerHorizontalMovement> ("Player");
		FLightChanger light = run.GetComponent<FLightChanger> ();
		// A power-up placed one unit ahead of the player is gone six frames later, and the pick-up
		// counter reads 1.
		GameObject powerUp = (GameObject)Object.Instantiate (run.powerUp);
		powerUp.transform.position = run.transform.position + new Vector3 (1, 0, 0);
		Host.Frames (6);
		Assert.Null (GameObject.Find ("PowerUp(Clone)"));
		Assert.InRange (light.lightEnergy, 597, 599);
		Assert.Contains ("BatteryPercent: 59%", Lines ());
		Assert.Equal (1, run.GetComponent<AchievementManager> ().energyPowerUpPicked);
		// From about 598, increaseEnergy(1000) ends at exactly 1000 rather than near 1598.
		light.increaseEnergy (1000);
		Assert.Equal (1000, light.lightEnergy);
	}

	[Fact]
	public void EnergyColoursRunFromBlackThroughRedAndGreenToWhite () {
		// The colour checks are energy 0 black, 100 pure red, 500 a hue near 0.3667, and 1000
		// white.
		Assert.Equal (new Color (0, 0, 0), GUIEnergyManager.GetEnergyColor (0));
		Assert.Equal (new Color (1, 0, 0), GUIEnergyManager.GetEnergyColor (100));
		Assert.Equal (0.3667f, new HSBColor (GUIEnergyManager.GetEnergyColor (500)).h, 3);
		Assert.Equal (new Color (1, 1, 1), GUIEnergyManager.GetEnergyColor (1000));
		// Each hue from 0.05 to 0.95 must survive the HSBColor to Color and back round trip to 4
		// decimals.
		for (float hue = 0.05f; hue < 1; hue += 0.1f)
			Assert.Equal (hue, new HSBColor (new HSBColor (hue, 1, 0.5f).ToColor ()).h, 4);
		Load ("Photon");
		Press (KeyCode.Escape);
		Host.Frame ();
		GUIEnergyManager battery = Get<GUIEnergyManager> ("Battery");
		// The Battery texture colour must equal GetEnergyColor of its own energy.
		Assert.Equal (GUIEnergyManager.GetEnergyColor (battery.energy), battery.GetComponent<GUITexture> ().color);
	}

	[Fact]
	public void AHitEndsTheRunAndShowsTheGameOverMenu () {
		Load ("Photon");
		GameObject player = GameObject.Find ("Player");
		RunToGameOver ();
		// The hit is checked through the hit sound line, zero velocity and the BoxShinning
		// material on Box.
		Assert.Contains ("audio HitSound", Lines ());
		Assert.Equal (0, player.GetComponent<FPlayerHorizontalMovement> ().velocity);
		GameObject box = GameObject.Find ("Box");
		Assert.Equal ("BoxShinning", box.GetComponent<Renderer> ().material.name);
		Host.Frames (120);
		// Over 120 frames the player comes to the box's x, to one decimal.
		Assert.Equal (box.transform.position.x, player.transform.position.x, 1);
		string[] lines = Lines ();
		// Best Score: 24 matches the Top Score of 24 saved in GameOverSavesTheTotalsOnce...
		Assert.Equal (new[] { "Game Over", "[Try again]", "[Back to main menu]", "Best Score: 24" }, lines.Take (4));
		Assert.Contains (lines [4], player.GetComponent<InGameGUIManager> ().EndSentences);
	}

	[Fact]
	public void SupportSentencesShowOnlyInADemo () {
		// On LinuxPlayer the fifth line is an end sentence even with SupportSentenceProb at 1,
		// while on Android it is a support sentence. ResetEndSentence runs after the probability
		// is set.
		foreach (RuntimePlatform platform in new[] { RuntimePlatform.LinuxPlayer, RuntimePlatform.Android }) {
			Load ("Photon", platform);
			InGameGUIManager gui = Get<InGameGUIManager> ("Player");
			gui.SupportSentenceProb = 1;
			gui.ResetEndSentence ();
			RunToGameOver ();
			string[] sentences = platform == RuntimePlatform.Android ? gui.SupportSentences : gui.EndSentences;
			Assert.Contains (Lines () [4], sentences);
		}
	}

	[Fact]
	public void TryAgainRestartsEverything () {
		Load ("Photon");
		GameObject player = GameObject.Find ("Player");
		GameObject level = GameObject.Find ("StartLevel(Clone)");
		// Space turns the light off before the run ends, so isLightsOn after the restart shows the
		// light state was reset.
		Press (KeyCode.Space);
		RunToGameOver ();
		Assert.True (Host.Click ("Try again"));
		Host.Frame ();
		Assert.DoesNotContain ("Game Over", Lines ());
		Assert.InRange (player.transform.position.x, 0, 0.5f);
		// The restart must replace the StartLevel clone with a new object.
		Assert.NotSame (level, GameObject.Find ("StartLevel(Clone)"));
		Assert.True (player.GetComponent<FLightChanger> ().isLightsOn ());
		Assert.InRange (player.GetComponent<FLightChanger> ().lightEnergy, 499, 500);
		// Restart values checked: smooth 5 to one decimal, achievements playing again, and
		// background scale back to 10.
		Assert.Equal (5, player.GetComponent<FPlayerVerticalMovement> ().smooth, 1);
		Assert.True (player.GetComponent<AchievementManager> ().isPlaying);
		Assert.Equal (10, GameObject.Find ("Background").transform.localScale.x);
	}

	[Fact]
	public void BackToMainMenuOrEscapeStopsTheMusicAndLoadsTheStartMenu () {
		// Both the menu button and Escape must stop the music at once, before any frame. The start
		// menu then shows after one frame.
		foreach (bool escape in new[] { false, true }) {
			Load ("Photon");
			AudioSource music = Get<AudioSource> ("MainCamera");
			RunToGameOver ();
			if (escape)
				Press (KeyCode.Escape);
			else
				Host.Click ("Back to main menu");
			Assert.False (music.isPlaying);
			Host.Frame ();
			Assert.Contains ("[Start Game]", Lines ());
		}
	}

	[Fact]
	public void PausingStopsEveryListenerUntilResumed () {
		Load ("Photon");
		Transform player = GameObject.Find ("Player").transform;
		Host.Frames (30);
		// While paused by Escape, 30 frames move neither x nor energy, and the particles are
		// paused.
		Press (KeyCode.Escape);
		float x = player.position.x, energy = player.GetComponent<FLightChanger> ().lightEnergy;
		Host.Frames (30);
		Assert.Equal (new[] { "Pause", "[Resume]", "[Back to main menu]" }, Lines ().Take (3));
		Assert.Equal (x, player.position.x);
		Assert.Equal (energy, player.GetComponent<FLightChanger> ().lightEnergy);
		Assert.True (Get<ParticleSystem> ("Particles").isPaused);
		Press (KeyCode.Escape);
		Host.Frame ();
		Assert.True (player.position.x > x);
		Assert.True (Get<ParticleSystem> ("Particles").isPlaying);
		// Host.Pause, a Resume click and win8PauseEvent are the other ways in and out of the
		// pause. The flag reads false once it has caused a pause.
		Host.Pause ();
		Host.Frame ();
		Assert.Equal ("Pause", Lines () [0]);
		Host.Click ("Resume");
		Host.Frame ();
		Assert.NotEqual ("Pause", Lines () [0]);
		InGameStatus.win8PauseEvent = true;
		Host.Frame ();
		Assert.Equal ("Pause", Lines () [0]);
		Assert.False (InGameStatus.win8PauseEvent);
	}

	[Fact]
	public void AchievementsEarnedInARunShowOneAfterAnother () {
		Load ("Photon");
		Host.Frames (3);
		FPlayerVerticalMovement lanes = Get<FPlayerVerticalMovement> ("Player");
		// Out of the obstacles' lanes, past 1000.
		lanes.energy = 10;
		// The jump to x=1100 passes both marks in one step. Runner shows first, Sprinter after
		// 3*60+3 more frames, and no title after another such span.
		lanes.transform.position = new Vector3 (1100, 10, 0);
		Host.Frames (3);
		Assert.Contains ("AchievementTitleText: Runner", Lines ());
		Assert.Contains ("AchievementDescriptionText: Run 500 in one run", Lines ());
		Host.Frames (3 * 60 + 3);
		Assert.Contains ("AchievementTitleText: Sprinter", Lines ());
		Host.Frames (3 * 60 + 3);
		Assert.DoesNotContain (Lines (), line => line.StartsWith ("AchievementTitleText"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Achievement500"));
		Load ("StartMenu");
		Host.Click ("Achievements");
		Host.Frame ();
		// Runner, once saved as Achievement500, is listed under the star in the start menu.
		Assert.Equal (new[] { "Achievements", "star", "Runner" }, Lines ().Take (3));
	}

	[Fact]
	public void GameOverSavesTheTotalsOnceAndTheTenthRunEarnsItsAchievement () {
		// With 9 earlier runs and a top score of 10, this run is the tenth and a record. Runs
		// become 10, Top Score 24, records 1 and distance 24, and Getting started shows.
		PlayerPrefs.SetInt ("Overall runs", 9);
		PlayerPrefs.SetInt ("Top Score", 10);
		Load ("Photon");
		RunToGameOver ();
		Host.Frames (60);
		Assert.Equal (10, PlayerPrefs.GetInt ("Overall runs"));
		Assert.Equal (24, PlayerPrefs.GetInt ("Top Score"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Overall records"));
		Assert.Equal (24, PlayerPrefs.GetInt ("Overall distance"));
		Assert.Contains ("AchievementTitleText: Getting started", Lines ());
		Assert.DoesNotContain ("Game Over", Lines ());
	}

	[Fact]
	public void CameraMusicOverlayAndLoadedTextFollowTheScene () {
		Load ("Photon");
		Host.Frames (2);
		// After 2 frames the camera sits 5 units ahead of the player in x, to 3 decimals.
		Assert.Equal (GameObject.Find ("Player").transform.position.x + 5, GameObject.Find ("MainCamera").transform.position.x, 3);
		Assert.True (Get<AudioSource> ("MainCamera").isPlaying);
		Assert.Equal (1, GameObject.Find ("AchievementOverlay").transform.position.y);
		Assert.Contains ("LoadedText: Loaded: True", Lines ());
		// With SoundsOn at 0, the reloaded scene's music does not play.
		PlayerPrefs.SetInt ("SoundsOn", 0);
		Load ("Photon");
		Assert.False (Get<AudioSource> ("MainCamera").isPlaying);
	}

	[Fact]
	public void KSavesNumberedScreenshotsAtSuperSize () {
		string working = Directory.GetCurrentDirectory ();
		// The screenshots go to the current directory, so it is switched to the test folder and
		// restored in finally even if loading throws.
		Directory.SetCurrentDirectory (folder);
		try {
			Load ("Photon");
			Press (KeyCode.K);
			Press (KeyCode.K);
		} finally {
			Directory.SetCurrentDirectory (working);
		}
		foreach (string name in new[] { "Screenshot0.png", "Screenshot1.png" })
			using (FileStream file = File.OpenRead (Path.Combine (folder, name))) {
				Png png = Png.Open (file);
				// The two presses write files numbered 0 and 1, each 2560x1440 as read by
				// BigGustave.
				Assert.Equal (new[] { 2560, 1440 }, new[] { png.Width, png.Height });
			}
	}

	[Fact]
	public void PrefsAreSavedOnApplicationPauseAndOnQuit () {
		Load ("Photon");
		PlayerPrefs.SetInt ("Top Score", 7);
		Host.Pause ();
		// The value must still read 7 after PlayerPrefs.path is reassigned to itself following
		// Host.Pause, and 8 after Application.Quit.
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal (7, PlayerPrefs.GetInt ("Top Score"));
		PlayerPrefs.SetInt ("Top Score", 8);
		Application.Quit ();
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal (8, PlayerPrefs.GetInt ("Top Score"));
	}
}
