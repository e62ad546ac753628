using System.Linq;
using UnityEngine;
using Xunit;

public class IntroMenuTests : GameTest {

	[Fact]
	public void TheFirstRunGrowsTheLitBackgroundAndEndsInItsGameOverBox () {
		Load ("IntroMenu");
		PlayerHorizontalMovement run = Get<PlayerHorizontalMovement> ("Player");
		run.godMode = true;
		Host.Frames (600);
		Assert.True (GameObject.Find ("Background").transform.localScale.x > 10);
		Assert.True (GameObject.Find ("Gate(Clone)") != null || GameObject.Find ("Stairs(Clone)") != null);
		run.godMode = false;
		RunWhile (() => run.velocity > 0);
		Assert.Equal (new[] { "Game Over", "[Try again.]", "[Start Menu]" }, Lines ().Take (3));
		Press (KeyCode.Space);
		Assert.True (Host.Click ("Try again."));
		Assert.Equal (8, run.velocity);
		Assert.True (run.GetComponent<LightChanger> ().isLightsOn ());
		Assert.InRange (run.transform.position.x, 0, 0.5f);
		// The scale had grown past 10 during the run, so 10 here shows that the retry resets it.
		Assert.Equal (10, GameObject.Find ("Background").transform.localScale.x);
		RunWhile (() => run.velocity > 0);
		Host.Click ("Start Menu");
		// Host builds the screen text before it loads a requested level, so one more frame is
		// needed before the new menu's lines can show.
		Host.Frame ();
		Assert.Contains ("[Start Game]", Lines ());
	}

	[Fact]
	public void SpaceFlipsEveryLightAndHidesTheSpheresWhenLit () {
		Load ("IntroMenu");
		// Find skips inactive objects, so all six are looked up while active, before Space turns
		// any of them off.
		GameObject[] lit = new[] { "PlayerLights", "SceneryLights", "Background", "Particles" }.Select (GameObject.Find).ToArray ();
		GameObject[] spheres = new[] { "TopSphere", "BottomSphere" }.Select (GameObject.Find).ToArray ();
		Press (KeyCode.Space);
		Assert.All (lit, o => Assert.False (o.activeInHierarchy));
		Assert.All (spheres, o => Assert.True (o.activeInHierarchy));
		Assert.Contains ("audio LightSound", Lines ());
		Press (KeyCode.Space);
		Assert.All (lit, o => Assert.True (o.activeInHierarchy));
		Assert.All (spheres, o => Assert.False (o.activeInHierarchy));
		LightChanger light = Get<LightChanger> ("Player");
		light.setLights (false);
		// Two false calls still leave the lights off, so setLights sets the state rather than
		// flipping it.
		light.setLights (false);
		Assert.False (light.isLightsOn ());
	}

	[Fact]
	public void ArrowsMoveOneLevelWithinTheLimitsAndTheDarkBringsRandomJumps () {
		Load ("IntroMenu");
		PlayerVerticalMovement lanes = Get<PlayerVerticalMovement> ("Player");
		Press (KeyCode.UpArrow);
		Press (KeyCode.UpArrow);
		Assert.Equal (3, lanes.energy);
		Press (KeyCode.DownArrow);
		Assert.Equal (2, lanes.energy);
		Host.Frames (120);
		// After 120 frames, two seconds, the hue of DarkLight is 132 of 360 degrees, checked to
		// two decimals.
		Assert.Equal (132f / 360, new HSBColor (Get<Light> ("DarkLight").color).h, 2);
		lanes.randomLowLimit = 1;
		Host.Frames (60);
		Assert.Equal (2, lanes.energy);
		Press (KeyCode.Space);
		Host.Frames (60);
		// While lit, 60 frames leave the level at 2; in the dark it falls to 1, and the seed set
		// in GameTest keeps that result repeatable.
		Assert.Equal (1, lanes.energy);
	}

	[Fact]
	public void TheCameraZoomsWithTheLightAndCentresInTheDark () {
		Load ("IntroMenu");
		Transform player = GameObject.Find ("Player").transform;
		Camera camera = Get<Camera> ("MainCamera");
		Press (KeyCode.Space);
		Host.Frames (300);
		// From the lit start, one Space makes it dark: the view is 40 with the camera 2 ahead of
		// the player, and it becomes 60 with the camera 5 ahead once lit again.
		Assert.Equal (40, camera.fieldOfView, 1);
		Assert.Equal (player.position.y, camera.transform.position.y);
		Assert.Equal (player.position.x + 2, camera.transform.position.x, 1);
		MainCameraFollower follower = camera.GetComponent<MainCameraFollower> ();
		follower.zoomMode = false;
		follower.centerDarkMode = true;
		Host.Frames (300);
		Assert.Equal (player.position.x, camera.transform.position.x, 1);
		Assert.Equal (2.5f, camera.transform.position.y);
		Press (KeyCode.Space);
		follower.zoomMode = true;
		Host.Frames (300);
		Assert.Equal (60, camera.fieldOfView, 1);
		Assert.Equal (player.position.x + 5, camera.transform.position.x, 1);
	}
}
