/*
 * Its condition is always true, so the first check call records it in PlayerPrefs.
 */
using UnityEngine;

public class AchievementDebug : Achievement {

	public AchievementDebug () {
		title = "Debugger";
		subtitle = "Play a debug build";
	}

	protected override bool isEarned (AchievementManager manager) {
		return true;
	}
}
