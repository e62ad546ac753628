// Stand-in for Unity's Light: a colour, drawn by no renderer.
namespace UnityEngine;

public class Light : Component
{
	public Color color;
}
