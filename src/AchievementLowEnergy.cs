/*
 * Earned only while the manager reports play with its energy under 100; low energy outside play
 * doesn't count.
 */
using UnityEngine;

public class AchievementLowEnergy : Achievement {

	public AchievementLowEnergy () {
		title = "Running on empty";
		subtitle = "Play with the battery under 100 energy";
	}

	protected override bool isEarned (AchievementManager manager) {
		return manager.isPlaying && manager.energy < 100;
	}
}
