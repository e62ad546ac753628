/*
 * Tracks one run's energy, distance, velocity and energy power-up count, which callers push in
 * through the update methods, and tests achievements after each frame's updates. While a run is
 * playing, each achievement not yet marked achieved is checked against this manager, and any that
 * pass are shown through the InGameGUIManager on the same object. The first LateUpdate after
 * isPlaying turns false adds the run to lifetime totals in PlayerPrefs, sets a new top score if it
 * beat the old one, and checks achievements once more. restart must be called before the next run,
 * or that run's totals are never saved.
 */
using UnityEngine;
using System.Collections.Generic;

public class AchievementManager : MonoBehaviour {
	
    public float energy;
    public float position;
    public float velocity;
    public int energyPowerUpPicked;
    public bool isPlaying = true;

    /// <summary>
    /// Built once in Start; entries reporting achieved are skipped in every later check.
    /// </summary>
    List<Achievement> achievementList;

    /// <summary>
    /// Makes the end-of-run totals get written only once per run; only restart clears it.
    /// </summary>
    bool gameOverChecked;

    void Start()
    {
        achievementList = getAchievementList();
    }

    public void restart()
    {
        isPlaying = true;
        energy = 0;
        position = 0;
        velocity = 0;
        energyPowerUpPicked = 0;
        gameOverChecked = false;
    }

	void LateUpdate () {
        checkNewRecord();
	}

    public void updateHorizontalMovement(bool isPlaying, float position, float velocity) {
        this.isPlaying = isPlaying;
        this.position = position;
        this.velocity = velocity;        
    }

    public void updateEnergyPowerUpPicked() {
        energyPowerUpPicked++;
    }

    public void updateEnergy(float energy) {
        this.energy = energy;
    }

    void checkNewRecord() {
        
		if (!isPlaying) {
            
            //first call after the game over
            if (!gameOverChecked) {
                
                // Position is truncated, so 812.9 counts as 812; the comparison is strict, so
                // tying the top score is not a new record.
                if ((int)position > PlayerPrefs.GetInt("Top Score", 0)) {
                    PlayerPrefs.SetInt("Top Score", (int)position);
                    PlayerPrefs.SetInt("Overall records", 1 + PlayerPrefs.GetInt("Overall records", 0));
                }

                // Totals add up across runs, and a missing key counts as 0.
                PlayerPrefs.SetInt("Overall distance", (int)position + PlayerPrefs.GetInt("Overall distance", 0));
                PlayerPrefs.SetInt("Overall energy powerup picked", energyPowerUpPicked + 
                    PlayerPrefs.GetInt("Overall energy powerup picked", 0));
                PlayerPrefs.SetInt("Overall runs", 1 + PlayerPrefs.GetInt("Overall runs", 0));
                // Runs after the totals are written, so an achievement that reads them sees this
                // run included.
                checkAchievements();
                gameOverChecked = true;
            }
		} else {
            checkAchievements();
        }
	}

    void checkAchievements() {
        foreach (Achievement a in achievementList) {
                // The achieved flag is tested first, so check is never called on an achievement
                // already earned.
                if (!a.achieved && a.check(this)) {
                    ((InGameGUIManager)GetComponent("InGameGUIManager")).showAchievement(a);
                }
            }
    }

    /// <summary>
    /// Static, so it works without an instance; each call creates new achievement objects.
    /// </summary>
    public static List<Achievement> getAchievementList() {
        List<Achievement> myList = new List<Achievement>();
        myList.Add(ScriptableObject.CreateInstance("Achievement500") as Achievement500);
        myList.Add(ScriptableObject.CreateInstance("Achievement1000") as Achievement1000);
        myList.Add(ScriptableObject.CreateInstance("Achievement1500") as Achievement1500);
        myList.Add(ScriptableObject.CreateInstance("Achievement20EnergyPUInARun") as Achievement20EnergyPUInARun);
        myList.Add(ScriptableObject.CreateInstance("Achievement5Records") as Achievement5Records);
        myList.Add(ScriptableObject.CreateInstance("AchievementEnergy1000") as AchievementEnergy1000);
        myList.Add(ScriptableObject.CreateInstance("AchievementLowEnergy") as AchievementLowEnergy);
        myList.Add(ScriptableObject.CreateInstance("Achievement10Times") as Achievement10Times);
        myList.Add(ScriptableObject.CreateInstance("Achievement100Times") as Achievement100Times);
        myList.Add(ScriptableObject.CreateInstance("Achievement500Times") as Achievement500Times);
        // The buy-game achievement is added only on these mobile and store platforms and in the
        // Windows editor.
        if (Application.platform == RuntimePlatform.WP8Player ||
                    Application.platform == RuntimePlatform.MetroPlayerARM ||
                    Application.platform == RuntimePlatform.MetroPlayerX64 ||
                    Application.platform == RuntimePlatform.MetroPlayerX86 ||
                    Application.platform == RuntimePlatform.Android ||
                    Application.platform == RuntimePlatform.IPhonePlayer ||
            		Application.platform == RuntimePlatform.WindowsEditor)
        {
            myList.Add(ScriptableObject.CreateInstance("AchievementBuyGame") as AchievementBuyGame);
        }

        if (GameStatus.isDebugVersion())
        {
            myList.Add(ScriptableObject.CreateInstance("AchievementDebug") as AchievementDebug);
        }
        return myList;
    }

}
