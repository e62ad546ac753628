// Stand-in for Unity's Component: a part of a GameObject, named after it.
namespace UnityEngine;

public class Component : Object
{
	public GameObject gameObject { get; internal set; }

	public Transform transform {
		get { return gameObject.transform; }
	}

	public override string name {
		get { return gameObject.name; }
		set { gameObject.name = value; }
	}

	public T GetComponent<T>()
	{
		return gameObject.GetComponent<T>();
	}

	public Component GetComponent(string type)
	{
		return gameObject.GetComponent(type);
	}

	internal Component Copy()
	{
		return (Component)MemberwiseClone();
	}
}
