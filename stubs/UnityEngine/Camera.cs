// Stand-in for Unity's Camera: it renders nothing.
namespace UnityEngine;

public class Camera : Component
{
	public float fieldOfView = 60;
}
