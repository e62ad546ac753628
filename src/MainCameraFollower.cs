using UnityEngine;

public class MainCameraFollower : MonoBehaviour {
	
	//Player game object
	public GameObject player;
	
	//Camera offset without zoom
	public float noZoomOffset;
	
	//Camera offset with zoom
	public float lightOffset;
	public float darkOffset;
	
	//Camera field view zoom level
	public float lightField;
	public float darkField;
	
	//Smooth factor to slow down camera speed
	public float lerpSmooth;
	
	//Flag for whether apply zoom mode or not
	public bool zoomMode;
	public bool centerDarkMode;
	
	void Start () {
		// Y 2.5 and Z -10 are the fixed camera height and depth used by every mode.
		transform.position = new Vector3(lightOffset, 2.5f, -10);	//Inital position of the camera
	}
	
	/// <summary>
	/// Runs in LateUpdate so the camera follows the player after it has moved this frame.
	/// </summary>
	void LateUpdate () {
		
		//Apply when the zoom module is set to true
		if(zoomMode){
			doZoomMode();
		} else if(centerDarkMode){		//Apply when center and light only mode is set to true
			doCenterDarkMode();
		} else {	//Default no zoom/light mode
			transform.position = new Vector3(player.transform.position.x+noZoomOffset,2.5f,-10);
		}
	}
	
	/*
		Method that modifies camera position and field view to apply zooming staff
	*/
	void doZoomMode(){
		if(((LightChanger)player.GetComponent("LightChanger")).isLightsOn()){
			// Lerp with deltaTime times lerpSmooth eases toward the target; a product above 1
			// clamps to an instant jump.
			transform.position = new Vector3(Mathf.Lerp(transform.position.x, player.transform.position.x + lightOffset, Time.deltaTime*lerpSmooth),2.5f,-10);
			transform.GetComponent<Camera>().fieldOfView = Mathf.Lerp(transform.GetComponent<Camera>().fieldOfView, lightField, Time.deltaTime*lerpSmooth);
		} else {
			// In the dark the camera also follows the player's height, unlike the lit view.
			transform.position = new Vector3(Mathf.Lerp(transform.position.x, player.transform.position.x + darkOffset, Time.deltaTime*lerpSmooth),player.transform.position.y,-10);
			transform.GetComponent<Camera>().fieldOfView = Mathf.Lerp(transform.GetComponent<Camera>().fieldOfView, darkField, Time.deltaTime*lerpSmooth);
		}
	}
	
	/*
		Method that modifies camera position to apply center and light staff
	*/
	void doCenterDarkMode () {
		if(((LightChanger)player.GetComponent("LightChanger")).isLightsOn()){
			transform.position = new Vector3(Mathf.Lerp(transform.position.x, player.transform.position.x + lightOffset, Time.deltaTime*lerpSmooth),2.5f,-10);
		}else{
			// Centers on the player with no offset while keeping the fixed height.
			transform.position = new Vector3(Mathf.Lerp(transform.position.x, player.transform.position.x, Time.deltaTime*lerpSmooth),2.5f,-10);
		}
	}
}
