/*
 * Earned once the manager's energy reaches 1000, the cap that FLightChanger.increaseEnergy keeps.
 */
using UnityEngine;

public class AchievementEnergy1000 : Achievement {

	public AchievementEnergy1000 () {
		title = "Fully charged";
		subtitle = "Fill the battery to 1000 energy";
	}

	protected override bool isEarned (AchievementManager manager) {
		return manager.energy >= 1000;
	}
}
