// Stand-in for Unity's immediate-mode GUI, drawn as text: each call writes a line of the frame's
// screen text (see GUILayout).
namespace UnityEngine;

public static class GUI
{
	public delegate void WindowFunction(int id);

	public static GUISkin skin = new GUISkin();

	public static void Box(Rect position, string text)
	{
		Host.lines.Add(text);
	}

	public static bool Button(Rect position, string text)
	{
		return GUILayout.Button(text);
	}
}
