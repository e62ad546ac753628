using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// This class controls the game status (Pause or not Pause)
/// </summary>
public class InGameStatus : MonoBehaviour {
	public GUITexture playTexture;
	/// <summary>
	/// The game objects sensible to pause
	/// </summary>
	public List<GameObject> objetos = new List<GameObject>();
	/// <summary>
	/// The listeners of this screen.
	/// </summary>
	private List<Pausable> listeners = new List<Pausable>();

	/// <summary>
	/// When true the game is pause
	/// </summary>
	private bool isGamePaused;
	/// <summary>
	/// The win pause event.
	/// </summary>
	public static bool win8PauseEvent=false;
	// Use this for initialization
	void Start () {
		// Listeners are gathered once; components added later are not notified.
		foreach (GameObject go in objetos)
						getListeners (go);
		// Static fields keep their value across scene loads, so the flag is cleared here.
		win8PauseEvent = false;
	}

	void LateUpdate(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
						if (isGamePaused)
								this.resume ();
						else
								pause ();
				}
		// Set from outside; it is consumed once and only pauses, never resumes.
		if(win8PauseEvent){
			if(!isGamePaused){
				pause();
			}
			win8PauseEvent = false;
		}

		}
	/// <summary>
	/// Only ever pauses; resuming is left to the player.
	/// </summary>
	void OnApplicationPause(){
		if (!isGamePaused) {
			pause();
		}
	}

	/// <summary>
	/// Gets the listeners of the intended pause events.
	/// </summary>
	/// <returns>The listeners.</returns>
	/// <param name="go">Go.</param>
	private void getListeners(GameObject go){
		MonoBehaviour[] comps = go.GetComponents<MonoBehaviour> ();
		foreach(MonoBehaviour comp in comps) {
			// Only components implementing Pausable are registered.
			if(comp as Pausable != null)
				listeners.Add(comp as Pausable);
			}
		
		}

	/// <summary>
	/// Resume the game, notifying all listeners
	/// </summary>
	public void resume(){
		isGamePaused = false;
		foreach (Pausable pa in listeners) {
						pa.resume ();
				}
	}
	
	/// <summary>
	/// Pause game, notifying all listeners
	/// </summary>
	public void pause(){
		// Set even when a listener ignores the pause, such as after death.
		isGamePaused = true;
		foreach (Pausable pa in listeners) {
						pa.pause ();
				}
		}
}
