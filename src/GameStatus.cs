using UnityEngine;

/// <summary>
/// This class go describes the game version and properties
/// </summary>
public static class GameStatus {
	/// <summary>
	/// The version of the game
	/// </summary>
	public static string version = "1.4.0";

	/// <summary>
	/// Determines whether the game is playing in a mobile platform
	/// </summary>
	/// <returns><c>true</c> if the game is playing in a mobile platform; otherwise, <c>false</c>.</returns>
	public static bool isPlatformMobile(){
		// Windows Phone and ARM Windows Store builds count as mobile.
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ||
			Application.platform == RuntimePlatform.WP8Player || Application.platform == RuntimePlatform.MetroPlayerARM;
	}

	/// <summary>
	/// Determines if the device is a tablet (both iOS and Android or Windows...)
	/// </summary>
	/// <returns><c>true</c> if this instance is tablet; otherwise, <c>false</c>.</returns>
	public static bool isTablet(){
		// Only x86 and x64 Windows Store players count; Android and iOS return false.
		return Application.platform == RuntimePlatform.MetroPlayerX86 || Application.platform == RuntimePlatform.MetroPlayerX64;
	}

	/// <summary>
	/// Determines if Debug version is playing (edit on game status file)
	/// </summary>
	/// <returns><c>true</c> if this instance is debug version; otherwise, <c>false</c>.</returns>
	public static bool isDebugVersion(){
		// Constant false; it also controls the help text and restyling.
		return false;
	}

	/// <summary>
	/// Determines if scrolling the Achievement screen is available.
	/// </summary>
	/// <returns><c>true</c> if this instance is scroll drag enabled; otherwise, <c>false</c>.</returns>
	public static bool isScrollDragEnabled(){
		// Constant false.
		return false;
	}
}
