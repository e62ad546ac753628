// Stand-in for Unity's BoxCollider: a box scaled by the transform.
using System;

namespace UnityEngine;

public class BoxCollider : Collider
{
	public Vector3 center;
	public Vector3 size = Vector3.one;

	public override Bounds bounds {
		get {
			Vector3 scale = transform.lossyScale;
			Vector3 scaled = Vector3.Scale(scale, size);
			return new Bounds(transform.position + Vector3.Scale(scale, center), new Vector3(Math.Abs(scaled.x), Math.Abs(scaled.y), Math.Abs(scaled.z)));
		}
	}
}
