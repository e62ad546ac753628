/*
 * Earned once the position that the AchievementManager holds reaches 500 or more.
 */
using UnityEngine;

public class Achievement500 : Achievement {

	public Achievement500 () {
		title = "Runner";
		subtitle = "Run 500 in one run";
	}

	protected override bool isEarned (AchievementManager manager) {
		return manager.position >= 500;
	}
}
