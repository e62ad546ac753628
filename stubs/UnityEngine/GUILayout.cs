// Stand-in for Unity's GUILayout, drawn as text: a label writes its text, a button "[text]", a
// toggle "[x] text" or "[ ] text", a selection grid its items with the selected one in <>, a box
// its texture's name. A click queued by Host.Click makes the first control with its text answer.
using System;
using System.Linq;

namespace UnityEngine;

public static class GUILayout
{
	public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text)
	{
		GUILayoutUtility.window = screenRect;
		func(id);
		return screenRect;
	}

	public static void BeginVertical()
	{
	}

	public static void EndVertical()
	{
	}

	public static void BeginHorizontal()
	{
	}

	public static void EndHorizontal()
	{
	}

	public static Vector2 BeginScrollView(Vector2 scrollPosition)
	{
		return scrollPosition;
	}

	public static void EndScrollView()
	{
	}

	public static void Label(string text)
	{
		Host.lines.Add(text);
	}

	public static void Label(string text, GUIStyle style)
	{
		Label(text);
	}

	public static void Box(Texture image, params GUILayoutOption[] options)
	{
		Host.lines.Add(image.name);
	}

	public static bool Button(string text)
	{
		Host.lines.Add("[" + text + "]");
		return Clicked(text);
	}

	public static bool Toggle(bool value, string text)
	{
		Host.lines.Add((value ? "[x] " : "[ ] ") + text);
		return Clicked(text) ? !value : value;
	}

	public static int SelectionGrid(int selected, string[] texts, int xCount)
	{
		Host.lines.Add(string.Join(" | ", texts.Select((t, i) => i == selected ? "<" + t + ">" : t)));
		int index = Array.IndexOf(texts, Host.click);
		return index >= 0 && Clicked(texts[index]) ? index : selected;
	}

	public static GUILayoutOption Width(float width)
	{
		return new GUILayoutOption();
	}

	public static GUILayoutOption Height(float height)
	{
		return new GUILayoutOption();
	}

	static bool Clicked(string text)
	{
		if (Host.click != text)
			return false;
		Host.click = null;
		return true;
	}
}
