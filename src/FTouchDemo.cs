using UnityEngine;

public class FTouchDemo : MonoBehaviour {
	/// <summary>
	/// The fingers text.
	/// </summary>
	public GUIText fingersText;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		int fingers = 0;
		foreach (var tItem in Input.touches) {
			// Counts only touches still on screen.
			if(tItem.phase != TouchPhase.Ended && tItem.phase != TouchPhase.Canceled)
				fingers+=1;
		}

		fingersText.text = "Fingers "+fingers;
	}
}
