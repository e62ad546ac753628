// Stand-in for Unity's GUILayoutUtility: the last rect is the current window's.
namespace UnityEngine;

public static class GUILayoutUtility
{
	internal static Rect window;

	public static Rect GetLastRect()
	{
		return window;
	}
}
