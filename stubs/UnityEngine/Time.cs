// Stand-in for Unity's Time: every frame lasts a fixed 1/60 s.
namespace UnityEngine;

public static class Time
{
	public static float deltaTime {
		get { return 1f / 60; }
	}

	/// <summary>The time at the start of this frame, the sum of the frames' deltaTime.</summary>
	public static float time { get; internal set; }
}
