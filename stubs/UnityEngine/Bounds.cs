// Stand-in for Unity's Bounds: an axis-aligned box.
using System;

namespace UnityEngine;

public struct Bounds
{
	public Vector3 center, size;

	public Bounds(Vector3 center, Vector3 size)
	{
		this.center = center;
		this.size = size;
	}

	public bool Intersects(Bounds other)
	{
		return Math.Abs(center.x - other.center.x) * 2 <= size.x + other.size.x
			&& Math.Abs(center.y - other.center.y) * 2 <= size.y + other.size.y
			&& Math.Abs(center.z - other.center.z) * 2 <= size.z + other.size.z;
	}
}
