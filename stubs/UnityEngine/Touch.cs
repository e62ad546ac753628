// Stand-in for Unity's Touch.
namespace UnityEngine;

public struct Touch
{
	public TouchPhase phase;
	/// <summary>In pixels from the bottom left of the screen.</summary>
	public Vector2 position;
	public Vector2 deltaPosition;
}
