/*
 * Earned once the manager's count of picked energy power-ups, energyPowerUpPicked, reaches 20.
 */
using UnityEngine;

public class Achievement20EnergyPUInARun : Achievement {

	public Achievement20EnergyPUInARun () {
		title = "Power hungry";
		subtitle = "Pick 20 energy power-ups in one run";
	}

	protected override bool isEarned (AchievementManager manager) {
		return manager.energyPowerUpPicked >= 20;
	}
}
