// Stand-in for Unity's Application: the host sets the platform; screenshots are blank PNGs.
using System;
using System.IO;
using BigGustave;

namespace UnityEngine;

public static class Application
{
	public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
	public static int targetFrameRate = -1;

	/// <summary>The level is loaded at the end of the frame.</summary>
	public static void LoadLevel(string name)
	{
		Host.levelToLoad = name;
	}

	/// <summary>Sends OnApplicationQuit, and the host stops.</summary>
	public static void Quit()
	{
		if (!Host.quit) {
			Host.quit = true;
			Host.Send("OnApplicationQuit");
		}
	}

	public static void OpenURL(string url)
	{
		Console.WriteLine("Opening " + url);
	}

	/// <summary>Writes a blank PNG of the screen's size times superSize.</summary>
	public static void CaptureScreenshot(string filename, int superSize)
	{
		using (FileStream file = File.Create(filename))
			PngBuilder.Create(Screen.width * superSize, Screen.height * superSize, false).Save(file);
	}
}
