// Stand-in for Unity's Renderer: it holds its materials and draws nothing.
namespace UnityEngine;

public class Renderer : Component
{
	public Material[] materials = new Material[0];

	public Material material {
		get { return materials[0]; }
	}
}
