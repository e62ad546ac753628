using UnityEngine;

public class StarMenuMusicManager : MonoBehaviour {

	public AudioSource intro;
	public AudioSource loop;
	
	//Flags for playing tracks, due to perrmit them finish
	private bool loopStarted;
	private bool musicStarted;
	
	void Start () {
		if(PlayerPrefs.GetInt("SoundsOn", 1) != 0){
			// The intro length in samples delays the loop so it starts exactly when the intro
			// ends.
			var	introDuration = intro.clip.samples;
			intro.Play();
			loop.Play( (ulong)introDuration);		
		}
	}

	/// <summary>
	/// Mutes both tracks so the scheduled loop stays in sync while silent.
	/// </summary>
	public void setMute(bool mute){
		intro.mute = mute;
		loop.mute = mute;
	}
}
