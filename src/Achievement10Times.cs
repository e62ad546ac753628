/*
 * Earned once the "Overall runs" count in PlayerPrefs reaches 10; the manager isn't read.
 */
using UnityEngine;

public class Achievement10Times : Achievement {

	public Achievement10Times () {
		title = "Getting started";
		subtitle = "Play 10 runs";
	}

	protected override bool isEarned (AchievementManager manager) {
		return PlayerPrefs.GetInt ("Overall runs", 0) >= 10;
	}
}
