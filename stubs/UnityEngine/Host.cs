// Stand-in for the Unity player, not Unity's API: it holds the loaded scene and the scenes
// registered in build order, runs the frame loop, and takes the input that the host program
// (example/) and the tests feed in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine;

public static class Host
{
	/// <summary>The screen text of the last frame.</summary>
	public static string screen = "";
	/// <summary>Set once the game has quit.</summary>
	public static bool quit;

	internal static readonly List<GameObject> roots = new List<GameObject>();
	internal static readonly List<string> lines = new List<string>();
	internal static string levelToLoad;
	internal static string click;

	static readonly List<string> sceneNames = new List<string>();
	static readonly List<Action> builders = new List<Action>();
	static readonly List<GameObject> destroyed = new List<GameObject>();
	static readonly List<Routine> routines = new List<Routine>();
	static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
	static int frameCount;

	class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator body;
		public int frame;
		public float time;
	}

	/// <summary>Registers a scene under its name; the order of the calls is the build order.</summary>
	public static void AddScene(string name, Action build)
	{
		sceneNames.Add(name);
		builders.Add(build);
	}

	/// <summary>Clears the scene, builds the named one and sends OnLevelWasLoaded(build index).</summary>
	public static void LoadScene(string name)
	{
		int index = sceneNames.IndexOf(name);
		if (index < 0)
			throw new ArgumentException("No scene named " + name);
		foreach (GameObject go in All())
			go.destroyed = true;
		roots.Clear();
		routines.Clear();
		contacts.Clear();
		builders[index]();
		Send("OnLevelWasLoaded", index);
	}

	/// <summary>Keeps a GameObject and its children out of the scene, to be instantiated.</summary>
	public static void MakePrefab(GameObject prefab)
	{
		roots.Remove(prefab);
	}

	/// <summary>Holds a key down during the next frame.</summary>
	public static void Press(KeyCode key)
	{
		Input.nextKeys.Add(key);
	}

	/// <summary>Gives a touch to the next frame.</summary>
	public static void Touch(Touch touch)
	{
		Input.nextTouches.Add(touch);
	}

	/// <summary>Runs a frame in which the first control drawn with this text is clicked;
	/// answers whether one was.</summary>
	public static bool Click(string text)
	{
		click = text;
		Frame();
		bool clicked = click == null;
		click = null;
		return clicked;
	}

	/// <summary>Sends OnApplicationPause(true), as the player does when the application is paused.</summary>
	public static void Pause()
	{
		Send("OnApplicationPause", true);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count && !quit; i++)
			Frame();
	}

	public static void Frame()
	{
		frameCount++;
		Time.time += Time.deltaTime;
		Input.NextFrame();
		foreach (MonoBehaviour b in Behaviours())
			if (!b.started && b.gameObject.activeInHierarchy) {
				b.started = true;
				Call(b, "Start");
			}
		Phase("Update");
		foreach (Routine r in routines.ToList())
			if (r.owner.gameObject.destroyed)
				routines.Remove(r);
			else if (r.owner.gameObject.activeInHierarchy && frameCount >= r.frame && Time.time >= r.time)
				Step(r);
		Phase("LateUpdate");
		Triggers();
		lines.Clear();
		Phase("OnGUI");
		DrawScene();
		screen = string.Join("\n", lines);
		foreach (GameObject go in destroyed) {
			go.transform.Detach();
			foreach (GameObject part in Tree(go))
				part.destroyed = true;
		}
		destroyed.Clear();
		if (levelToLoad != null) {
			string name = levelToLoad;
			levelToLoad = null;
			LoadScene(name);
		}
	}

	/// <summary>Every GameObject of the scene, parents before their children.</summary>
	internal static List<GameObject> All()
	{
		return roots.SelectMany(Tree).ToList();
	}

	static IEnumerable<GameObject> Tree(GameObject go)
	{
		return new[] { go }.Concat(go.transform.children.SelectMany(c => Tree(c.gameObject)));
	}

	static List<MonoBehaviour> Behaviours()
	{
		return All().SelectMany(go => go.GetComponents<MonoBehaviour>()).ToList();
	}

	/// <summary>Sends a message of the frame to every active behaviour that has started.</summary>
	static void Phase(string message)
	{
		foreach (MonoBehaviour b in Behaviours())
			if (b.started && b.gameObject.activeInHierarchy)
				Call(b, message);
	}

	/// <summary>Sends a message to every active behaviour.</summary>
	internal static void Send(string message, params object[] args)
	{
		foreach (MonoBehaviour b in Behaviours())
			if (b.gameObject.activeInHierarchy)
				Call(b, message, args);
	}

	static void SendTo(GameObject go, string message, object arg)
	{
		foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
			Call(b, message, arg);
	}

	/// <summary>Calls a message by name, public or private, passing its argument only where the
	/// method takes one.</summary>
	static void Call(MonoBehaviour b, string message, params object[] args)
	{
		MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		if (method == null)
			return;
		try {
			method.Invoke(b, method.GetParameters().Length == 0 ? null : args);
		} catch (TargetInvocationException e) {
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
	}

	internal static void Destroy(GameObject go)
	{
		destroyed.Add(go);
	}

	internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
	{
		Step(new Routine { owner = owner, body = body });
	}

	/// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds until
	/// Time.time reaches it.</summary>
	static void Step(Routine r)
	{
		routines.Remove(r);
		if (!r.body.MoveNext())
			return;
		WaitForSeconds wait = r.body.Current as WaitForSeconds;
		r.frame = frameCount + 1;
		r.time = wait == null ? 0 : Time.time + wait.seconds;
		routines.Add(r);
	}

	/// <summary>Sends OnTriggerEnter to both objects when the bounds of two active colliders,
	/// one of them a trigger, begin to overlap.</summary>
	static void Triggers()
	{
		List<Collider> colliders = All().Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<Collider>()).ToList();
		List<Bounds> bounds = colliders.Select(c => c.bounds).ToList();
		HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		for (int i = 0; i < colliders.Count; i++)
			for (int j = i + 1; j < colliders.Count; j++) {
				Collider a = colliders[i], b = colliders[j];
				if ((a.isTrigger || b.isTrigger) && bounds[i].Intersects(bounds[j])) {
					touching.Add((a, b));
					if (!contacts.Contains((a, b))) {
						SendTo(a.gameObject, "OnTriggerEnter", b);
						SendTo(b.gameObject, "OnTriggerEnter", a);
					}
				}
			}
		contacts = touching;
	}

	/// <summary>Adds the active GUITexts and GUITextures inside the viewport and the playing
	/// AudioSources to the screen text.</summary>
	static void DrawScene()
	{
		foreach (GameObject go in All().Where(go => go.activeInHierarchy)) {
			Vector3 p = go.transform.position;
			if (p.x >= 0 && p.x <= 1 && p.y >= 0 && p.y <= 1) {
				foreach (GUIText text in go.GetComponents<GUIText>())
					lines.Add(go.name + ": " + text.text);
				if (go.GetComponent<GUITexture>() != null)
					lines.Add(go.name + " z=" + p.z);
			}
			foreach (AudioSource audio in go.GetComponents<AudioSource>())
				if (audio.isPlaying)
					lines.Add("audio " + go.name + (audio.mute ? " (muted)" : ""));
		}
	}
}
