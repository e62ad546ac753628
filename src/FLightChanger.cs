using UnityEngine;

/// <summary>
/// The version of LightChanger for the Photon scene: it switches the light, spends its energy while
/// the light is on, and hands the energy on to the battery and the achievements.
/// </summary>
public class FLightChanger : MonoBehaviour, Pausable {

	//Scene game objects to turn on/off
	public GameObject playerLights;
	public GameObject sceneryLights;
	public GameObject sounds;

	/// <summary>
	/// The energy of the light, from 0 to 1000.
	/// </summary>
	public float lightEnergy;

	/// <summary>
	/// The energy spent per second while the light is on.
	/// </summary>
	public float energyPerSecond;

	/// <summary>
	/// The battery that shows the energy.
	/// </summary>
	public GUIEnergyManager energyManager;

	/// <summary>
	/// The energy at the start, put back by restoreLightEnergy.
	/// </summary>
	private float lightEnergyAtStart;

	/// <summary>
	/// When true the game is paused.
	/// </summary>
	private bool pauseFlag;

	void Start () {
		lightEnergyAtStart = lightEnergy;
	}

	void Update () {
		// As the lanes, the light works only while the player runs.
		if (!pauseFlag && GetComponent<FPlayerHorizontalMovement> ().velocity > 0) {
			// The light does not come on with no energy.
			if (getSwitchInput () && (isLightsOn () || lightEnergy > 0)) {
				switchLights ();
			}
			if (isLightsOn ()) {
				lightEnergy = Mathf.Max (0, lightEnergy - energyPerSecond * Time.deltaTime);
				if (lightEnergy == 0)
					switchLights ();
			}
		}
		energyManager.energy = lightEnergy;
		GetComponent<AchievementManager> ().updateEnergy (lightEnergy);
	}

	/// <summary>
	/// Space, or a touch beginning on the left half of the screen; the right half moves the lanes.
	/// </summary>
	private bool getSwitchInput () {
		if (Input.GetKeyDown (KeyCode.Space))
			return true;
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began && touch.position.x < Screen.width / 2)
				return true;
		}
		return false;
	}

	/*
		Atomatic method to switch the lights status based on the actual light state
	*/
	void switchLights () {
		playerLights.SetActive (!playerLights.activeInHierarchy);
		sceneryLights.SetActive (!sceneryLights.activeInHierarchy);

		if (playerLights.activeInHierarchy) {
			GetComponent<FPlayerVerticalMovement> ().deactivateSpheres ();
		}
		if (PlayerPrefs.GetInt ("SoundsOn", 1) != 0) {
			sounds.GetComponent<AudioSource> ().Play ();
		}
	}

	/// <summary>
	/// Adds the energy of a picked power-up, up to 1000.
	/// </summary>
	public void increaseEnergy (int energy) {
		lightEnergy = Mathf.Min (1000, lightEnergy + energy);
	}

	/// <summary>
	/// Puts back the energy of the start and turns the lights on, for a new run.
	/// </summary>
	public void restoreLightEnergy () {
		lightEnergy = lightEnergyAtStart;
		if (!isLightsOn ())
			switchLights ();
	}

	/*
		Method for askin whether lights of scenery are on/off
		@Returns true for light on and false for light off
	*/
	public bool isLightsOn () {
		return sceneryLights.activeInHierarchy;
	}

	public void pause () {
		pauseFlag = true;
	}

	public void resume () {
		pauseFlag = false;
	}
}
