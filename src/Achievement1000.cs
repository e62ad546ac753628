/*
 * Earned once the position that the AchievementManager holds reaches 1000 or more.
 */
using UnityEngine;

public class Achievement1000 : Achievement {

	public Achievement1000 () {
		title = "Sprinter";
		subtitle = "Run 1000 in one run";
	}

	protected override bool isEarned (AchievementManager manager) {
		return manager.position >= 1000;
	}
}
