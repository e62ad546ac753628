using UnityEngine;

public class SavePlayerPrefOnExiting : MonoBehaviour {

	void OnApplicationQuit() {
	 //On quit we save all the prefs for not loosing its info
	  PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Saving on pause matters on mobile, where the app may be killed without a quit event.
	/// </summary>
	void OnApplicationPause () {
		//On pause we save all the prefs for not loosing its info
		PlayerPrefs.Save();
	}
}
