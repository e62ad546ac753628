// Stand-in for Unity's GUIText: shown in the screen text as "name: text" while its object's
// position lies in the viewport (x and y from 0 to 1).
namespace UnityEngine;

public class GUIText : Component
{
	public string text = "";
	public Color color;
	public int fontSize;
}
