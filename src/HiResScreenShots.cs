/*
 * Saves a PNG screenshot each time K is pressed, with its resolution multiplied by superSize.
 */
using UnityEngine;

public class HiResScreenShots : MonoBehaviour { 
	private int screenshotCount;
	public int superSize = 1;

	void Update () {
		if (Input.GetKeyDown (KeyCode.K)) {
			// Names run Screenshot0.png, Screenshot1.png and so on, since the count advances only
			// after each capture.
			Application.CaptureScreenshot ("Screenshot" + screenshotCount + ".png", superSize);
			screenshotCount++;
		}
    }
}
