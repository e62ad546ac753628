using System;
using UnityEngine;

/// <summary>
/// Plays the Unity player's part: loads a scene that Scenes builds and runs it from commands typed
/// on standard input, printing the screen text of the last frame after each.
/// Usage: [scene] [platform], by default StartMenu LinuxPlayer.
/// </summary>
public static class Program {

	public static int Main (string[] args) {
		string scene = args.Length > 0 ? args [0] : "StartMenu";
		if (args.Length > 1 && !Enum.TryParse (args [1], out Application.platform)) {
			Console.Error.WriteLine ("Unknown platform: " + args [1]);
			return 1;
		}
		Scenes.Register ();
		try {
			Host.LoadScene (scene);
		} catch (ArgumentException e) {
			Console.Error.WriteLine (e.Message);
			return 1;
		}
		Host.Frame ();
		Print ();
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			Run (line.Trim ());
			Print ();
		}
		// Sends OnApplicationQuit, so the prefs are saved, unless the game has quit already.
		Application.Quit ();
		return 0;
	}

	static void Run (string command) {
		string[] words = command.Split (' ', 2);
		string rest = words.Length > 1 ? words [1] : "";
		if (command == "") {
			Host.Frame ();
		} else if (words [0] == "frames" && int.TryParse (rest, out int count)) {
			Host.Frames (count);
		} else if (words [0] == "key" && Enum.TryParse (rest, out KeyCode key)) {
			Host.Press (key);
			Host.Frame ();
		} else if (words [0] == "touch" && rest.Split (' ') is [var x, var y] && float.TryParse (x, out float px) && float.TryParse (y, out float py)) {
			Host.Touch (new Touch { phase = TouchPhase.Began, position = new Vector2 (px, py) });
			Host.Frame ();
		} else if (words [0] == "click" && rest != "") {
			if (!Host.Click (rest))
				Console.Error.WriteLine ("Nothing to click: " + rest);
			Host.Frames (1);
		} else if (command == "pause") {
			Host.Pause ();
			Host.Frames (1);
		} else if (command == "quit") {
			Application.Quit ();
		} else {
			Console.Error.WriteLine ("Unknown command: " + command);
		}
	}

	static void Print () {
		Console.WriteLine (Host.screen);
		Console.WriteLine ("----");
	}
}
