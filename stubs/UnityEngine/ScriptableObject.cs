// Stand-in for Unity's ScriptableObject: CreateInstance finds the class by its name.
using System;
using System.Linq;

namespace UnityEngine;

public class ScriptableObject : Object
{
	public static ScriptableObject CreateInstance(string className)
	{
		Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
		return type == null ? null : (ScriptableObject)Activator.CreateInstance(type);
	}
}
