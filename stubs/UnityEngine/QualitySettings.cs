// Stand-in for Unity's QualitySettings: six levels, of which one is current.
namespace UnityEngine;

public static class QualitySettings
{
	public static string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
	static int level = 3;

	public static int GetQualityLevel()
	{
		return level;
	}

	public static void SetQualityLevel(int index)
	{
		level = index;
	}
}
