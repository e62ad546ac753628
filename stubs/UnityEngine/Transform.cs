// Stand-in for Unity's Transform, without rotation: the world position is the parent's position
// plus the parent's scale times the local position. Setting the parent keeps the local values.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
	Transform parentTransform;
	internal readonly List<Transform> children = new List<Transform>();
	public Vector3 localPosition;
	public Vector3 localScale = Vector3.one;
	/// <summary>The rotation, kept as Euler angles and never applied.</summary>
	public Vector3 eulerAngles;

	public Transform parent {
		get { return parentTransform; }
		set {
			Detach();
			parentTransform = value;
			if (value == null)
				Host.roots.Add(gameObject);
			else
				value.children.Add(this);
		}
	}

	internal void Detach()
	{
		if (parentTransform == null)
			Host.roots.Remove(gameObject);
		else
			parentTransform.children.Remove(this);
	}

	public Vector3 position {
		get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
		set {
			if (parent == null) {
				localPosition = value;
			} else {
				Vector3 offset = value - parent.position, scale = parent.lossyScale;
				localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
			}
		}
	}

	public Vector3 lossyScale {
		get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
	}

	public int childCount {
		get { return children.Count; }
	}

	public Transform GetChild(int index)
	{
		return children[index];
	}

	public Transform Find(string name)
	{
		return children.Find(c => c.name == name);
	}

	public void Rotate(Vector3 eulers)
	{
		eulerAngles += eulers;
	}
}
