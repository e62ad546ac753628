// Stand-in for Unity's Mathf.
namespace UnityEngine;

public static class Mathf
{
	public static float Clamp01(float value)
	{
		return value < 0 ? 0 : value > 1 ? 1 : value;
	}

	public static float Lerp(float a, float b, float t)
	{
		return a + (b - a) * Clamp01(t);
	}

	public static float Max(float a, float b)
	{
		return a > b ? a : b;
	}

	public static float Min(float a, float b)
	{
		return a < b ? a : b;
	}
}
