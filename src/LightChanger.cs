using UnityEngine;

public class LightChanger : MonoBehaviour {

	//Scene game objects to turn on/off
	public GameObject playerLights;
	public GameObject sceneryLights;
	public GameObject sounds;
	public GameObject background;
	public GameObject particles;
	
	void Start () {
	
	}
	
	void Update () {
		
		//On IntroMenu detects a key pown
		if (Input.GetKeyDown(KeyCode.Space)){
			switchLights();	//Change the light active status
		} 

	}
	
	/*
		Atomatic method to switch the lights status based on the actual light state
	*/
	void switchLights(){
		playerLights.SetActive(!playerLights.activeInHierarchy);
		sceneryLights.SetActive(!sceneryLights.activeInHierarchy);
		background.SetActive(!background.activeInHierarchy);
		particles.SetActive(!particles.activeInHierarchy);
		
		// After the flip, lights on means the dark view just ended, so the sphere indicators are
		// hidden.
		if(playerLights.activeInHierarchy){
			((PlayerVerticalMovement)GetComponent("PlayerVerticalMovement")).deactivateSpheres();
		}
		sounds.GetComponent<AudioSource>().Play();
		
		
	}
	
	/*
		Force the the light state to on/off
	*/
	public void setLights(bool on){
		// Only scenery lights are read, so the toggle is skipped when the state already matches.
		bool is_on = isLightsOn();
		
		if(is_on != on){
			switchLights();
		}
	}
	
	/*
		Method for askin whether lights of scenery are on/off
		@Returns true for light on and false for light off
	*/
	public bool isLightsOn(){
		return sceneryLights.activeInHierarchy;				
	}
}
