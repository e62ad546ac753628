// Stand-in for Unity's Input: keys and touches last one frame, fed by Host.Press and Host.Touch.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
	internal static HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
	internal static readonly List<Touch> nextTouches = new List<Touch>();
	static HashSet<KeyCode> keys = new HashSet<KeyCode>();
	static Touch[] frameTouches = new Touch[0];

	internal static void NextFrame()
	{
		keys = nextKeys;
		nextKeys = new HashSet<KeyCode>();
		frameTouches = nextTouches.ToArray();
		nextTouches.Clear();
	}

	public static bool GetKeyDown(KeyCode key)
	{
		return keys.Contains(key);
	}

	public static bool GetKey(KeyCode key)
	{
		return keys.Contains(key);
	}

	/// <summary>The "Vertical" axis: 1 for the Up arrow, -1 for the Down arrow.</summary>
	public static float GetAxisRaw(string axisName)
	{
		if (axisName != "Vertical")
			return 0;
		return (GetKey(KeyCode.UpArrow) ? 1 : 0) - (GetKey(KeyCode.DownArrow) ? 1 : 0);
	}

	public static Touch[] touches {
		get { return (Touch[])frameTouches.Clone(); }
	}

	public static int touchCount {
		get { return frameTouches.Length; }
	}
}
