/*
 * Earned once the "Overall records" count in PlayerPrefs reaches 5; the manager isn't read.
 */
using UnityEngine;

public class Achievement5Records : Achievement {

	public Achievement5Records () {
		title = "Record breaker";
		subtitle = "Beat your best score 5 times";
	}

	protected override bool isEarned (AchievementManager manager) {
		return PlayerPrefs.GetInt ("Overall records", 0) >= 5;
	}
}
