// Stand-in for Unity's Collider: Host sends OnTriggerEnter when the bounds begin to overlap.
namespace UnityEngine;

public abstract class Collider : Component
{
	public bool isTrigger;

	public abstract Bounds bounds { get; }
}
