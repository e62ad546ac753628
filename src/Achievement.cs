using UnityEngine;

/// <summary>
/// An achievement of the game. AchievementManager creates new instances on every call, so whether
/// it was earned is kept in PlayerPrefs under the class name.
/// </summary>
public abstract class Achievement : ScriptableObject {

	/// <summary>
	/// The short name shown on the popup and in the achievements menu.
	/// </summary>
	public string title;

	/// <summary>
	/// What earns it.
	/// </summary>
	public string subtitle;

	public bool achieved {
		get { return PlayerPrefs.GetInt (GetType ().Name, 0) != 0; }
	}

	/// <summary>
	/// Records the achievement when its condition holds.
	/// </summary>
	/// <returns><c>true</c> if the condition holds.</returns>
	public bool check (AchievementManager manager) {
		if (!isEarned (manager))
			return false;
		PlayerPrefs.SetInt (GetType ().Name, 1);
		return true;
	}

	/// <summary>
	/// The condition, read from the run's state that the manager holds.
	/// </summary>
	protected abstract bool isEarned (AchievementManager manager);
}
