// Stand-in for Unity's GameObject: a new one joins the loaded scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
	public string tag = "Untagged";
	internal bool active = true;
	internal bool destroyed;
	readonly List<Component> components = new List<Component>();

	public Transform transform { get; }

	public GameObject(string name)
	{
		this.name = name;
		transform = Attach(new Transform());
		Host.roots.Add(this);
	}

	public bool activeInHierarchy {
		get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
	}

	/// <summary>
	/// Only the flag changes; unlike Unity, no OnEnable or OnDisable message is sent.
	/// </summary>
	public void SetActive(bool value)
	{
		active = value;
	}

	public T AddComponent<T>() where T : Component, new()
	{
		return Attach(new T());
	}

	T Attach<T>(T component) where T : Component
	{
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public T GetComponent<T>()
	{
		return GetComponents<T>().FirstOrDefault();
	}

	public Component GetComponent(string type)
	{
		return components.Find(c => c.GetType().Name == type);
	}

	public T[] GetComponents<T>()
	{
		return components.OfType<T>().ToArray();
	}

	/// <summary>
	/// Unlike Unity, a name with slashes is not treated as a path through the hierarchy.
	/// </summary>
	public static GameObject Find(string name)
	{
		return Host.All().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
	}

	/// <summary>
	/// An undefined tag gives null here, where Unity throws.
	/// </summary>
	public static GameObject FindGameObjectWithTag(string tag)
	{
		return Host.All().FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
	}

	/// <summary>Copies this object, its components with their fields and its children.</summary>
	internal GameObject Clone(Transform parent)
	{
		GameObject copy = new GameObject(name);
		copy.tag = tag;
		copy.active = active;
		copy.transform.parent = parent;
		copy.transform.localPosition = transform.localPosition;
		copy.transform.localScale = transform.localScale;
		copy.transform.eulerAngles = transform.eulerAngles;
		foreach (Component c in components.Skip(1))
			copy.Attach(c.Copy());
		foreach (Transform child in transform.children)
			child.gameObject.Clone(copy.transform);
		return copy;
	}
}
