// Stand-in for Unity's Material.
namespace UnityEngine;

public class Material : Object
{
	public Vector2 mainTextureScale = new Vector2(1, 1);
}
