/*
 * Earned once the "Overall runs" count in PlayerPrefs reaches 500; the manager isn't read.
 */
using UnityEngine;

public class Achievement500Times : Achievement {

	public Achievement500Times () {
		title = "Addict";
		subtitle = "Play 500 runs";
	}

	protected override bool isEarned (AchievementManager manager) {
		return PlayerPrefs.GetInt ("Overall runs", 0) >= 500;
	}
}
