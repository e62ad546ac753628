using UnityEngine;

public class DeactivateAtStart : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Start runs only once, so reactivating the object later keeps it visible.
		gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
