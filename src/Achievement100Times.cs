/*
 * Earned once the "Overall runs" count in PlayerPrefs reaches 100; the manager isn't read.
 */
using UnityEngine;

public class Achievement100Times : Achievement {

	public Achievement100Times () {
		title = "Regular";
		subtitle = "Play 100 runs";
	}

	protected override bool isEarned (AchievementManager manager) {
		return PlayerPrefs.GetInt ("Overall runs", 0) >= 100;
	}
}
