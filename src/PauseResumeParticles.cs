/*
 * Lets a Pausable caller pause and restart this object's particle system.
 */
using UnityEngine;

public class PauseResumeParticles : MonoBehaviour, Pausable {

	public void pause(){
		GetComponent<ParticleSystem>().Pause();
	}
	public void resume(){
		GetComponent<ParticleSystem>().Play();
	}
}
