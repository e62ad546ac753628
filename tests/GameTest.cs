using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the scenes that example/ builds, with the prefs in a folder of the test's own.
/// </summary>
public abstract class GameTest : IDisposable {

	static bool registered;
	protected readonly string folder = Directory.CreateTempSubdirectory ().FullName;

	protected GameTest () {
		if (!registered)
			Scenes.Register ();
		registered = true;
		PlayerPrefs.path = Path.Combine (folder, "PlayerPrefs.txt");
		Host.quit = false;
		UnityEngine.Random.InitState (1);
	}

	public void Dispose () {
		Directory.Delete (folder, true);
	}

	protected static void Load (string scene, RuntimePlatform platform = RuntimePlatform.LinuxPlayer) {
		Application.platform = platform;
		Host.LoadScene (scene);
		Host.Frame ();
	}

	protected static T Get<T> (string name) {
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static void Press (KeyCode key) {
		Host.Press (key);
		Host.Frame ();
	}

	protected static void TouchAt (float x, float y, TouchPhase phase = TouchPhase.Began, float dy = 0) {
		Host.Touch (new Touch { phase = phase, position = new Vector2 (x, y), deltaPosition = new Vector2 (0, dy) });
		Host.Frame ();
	}

	protected static string[] Lines () {
		return Host.screen.Split ('\n');
	}

	/// <summary>
	/// Runs frames while the player runs, up to 1000, and one frame more.
	/// </summary>
	protected static void RunWhile (Func<bool> running) {
		for (int i = 0; i < 1000 && running (); i++)
			Host.Frame ();
		Host.Frame ();
	}

	/// <summary>
	/// Runs the Photon scene until the player hits an obstacle, and one frame more.
	/// </summary>
	protected static void RunToGameOver () {
		FPlayerHorizontalMovement run = Get<FPlayerHorizontalMovement> ("Player");
		RunWhile (() => run.velocity > 0);
	}
}
