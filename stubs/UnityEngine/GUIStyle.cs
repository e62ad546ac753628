// Stand-in for Unity's GUIStyle: it holds what the game sets; the text GUI draws none of it.
namespace UnityEngine;

public class GUIStyle
{
	public int fontSize;
	public float fixedWidth, fixedHeight;
	public Font font;
	public TextAnchor alignment;
	public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
	public GUIStyleState onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState();
	public RectOffset padding = new RectOffset(), margin = new RectOffset(), border = new RectOffset();

	public GUIStyle()
	{
	}

	public GUIStyle(GUIStyle other)
	{
		fontSize = other.fontSize;
		fixedWidth = other.fixedWidth;
		fixedHeight = other.fixedHeight;
		font = other.font;
		alignment = other.alignment;
	}
}
