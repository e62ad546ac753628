// Stand-in for Unity's RuntimePlatform: the platforms that the game tells apart.
namespace UnityEngine;

public enum RuntimePlatform
{
	OSXPlayer,
	WindowsPlayer,
	WindowsEditor,
	IPhonePlayer,
	Android,
	LinuxPlayer,
	WP8Player,
	MetroPlayerX86,
	MetroPlayerX64,
	MetroPlayerARM
}
