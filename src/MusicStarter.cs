/*
 * Plays the music at start unless the SoundsOn preference is stored as 0.
 */
using UnityEngine;

public class MusicStarter : MonoBehaviour {

	public AudioSource music;
	
	void Start () {
		if (PlayerPrefs.GetInt("SoundsOn", 1) != 0){
			music.Play();
		}
	}
}
