// Stand-in for Unity's Random: the int range leaves out its upper bound, the float range keeps it.
namespace UnityEngine;

public static class Random
{
	static System.Random random = new System.Random();

	public static void InitState(int seed)
	{
		random = new System.Random(seed);
	}

	public static int Range(int min, int max)
	{
		return max > min ? random.Next(min, max) : min;
	}

	public static float Range(float min, float max)
	{
		return min + (max - min) * (float)(random.Next() / (double)(int.MaxValue - 1));
	}
}
