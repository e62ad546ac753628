using UnityEngine;

public class LoadedTextScript : MonoBehaviour {

	//Flag for initialize if the technical introduction it's loaded or not
	private bool loaded;
	
	void Start () {
	
	}
	
	void Update () {
		GetComponent<GUIText>().text = "Loaded: " + loaded;
	}
	
	
	/// <summary>
	/// Only level index 1 sets the flag; the flag is never cleared afterwards.
	/// </summary>
	void OnLevelWasLoaded(int level){
		Debug.Log(level);
		if (level == 1){
			loaded = true;
		}
	}
}
