/*
 * Earned once the position that the AchievementManager holds reaches 1500 or more.
 */
using UnityEngine;

public class Achievement1500 : Achievement {

	public Achievement1500 () {
		title = "Speed of light";
		subtitle = "Run 1500 in one run";
	}

	protected override bool isEarned (AchievementManager manager) {
		return manager.position >= 1500;
	}
}
