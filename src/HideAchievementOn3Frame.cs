using UnityEngine;
/// <summary>
/// class created to hide the achievement box under the camera view so the player will never see it unless an achievement was archieved.
/// </summary>
public class HideAchievementOn3Frame : MonoBehaviour {

	private int frame;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		frame++;

		// Runs once, on the third frame, lifting the box out of view; the counter passes 3 and
		// does not match again.
		if (frame == 3) {
			gameObject.transform.position+= new Vector3(0,1,0);
				}
	}
}
