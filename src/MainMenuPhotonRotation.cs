/*
 * Spins the object each frame at the given degrees per second per axis.
 */
using UnityEngine;

public class MainMenuPhotonRotation : MonoBehaviour {

	public float rotateX;
	public float rotateY;
	public float rotateZ;
	
	void Update () {	
		transform.Rotate(new Vector3(rotateX,rotateY,rotateZ)*Time.deltaTime);
	}
}
