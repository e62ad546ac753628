// Stand-in for Unity's GUITexture: shown in the screen text as "name z=Z" while its object's
// position lies in the viewport.
namespace UnityEngine;

public class GUITexture : Component
{
	public Texture texture;
	public Color color;
}
