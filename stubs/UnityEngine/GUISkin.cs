// Stand-in for Unity's GUISkin: the styles that the game sets.
namespace UnityEngine;

public class GUISkin : Object
{
	public Font font;
	public GUIStyle button = new GUIStyle();
	public GUIStyle label = new GUIStyle();
	public GUIStyle toggle = new GUIStyle();
}
