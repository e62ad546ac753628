// Stand-in for Unity's Object: a name, Instantiate and Destroy.
namespace UnityEngine;

public class Object
{
	string objectName;

	public virtual string name {
		get { return objectName; }
		set { objectName = value; }
	}

	/// <summary>Copies a GameObject deeply into the scene, named "NAME(Clone)".</summary>
	public static Object Instantiate(Object original)
	{
		GameObject copy = ((GameObject)original).Clone(null);
		copy.name += "(Clone)";
		return copy;
	}

	/// <summary>Removes a GameObject from the scene at the end of the frame.</summary>
	public static void Destroy(Object obj)
	{
		Host.Destroy((GameObject)obj);
	}

	public override string ToString()
	{
		return name;
	}
}
