using UnityEngine;

/// <summary>
/// This class controls the behavior of the player while running in the vertical movement.
/// </summary>
public class FPlayerVerticalMovement : MonoBehaviour,Pausable {

	/// <summary>
	/// The smooth with which the player drop.
	/// </summary>
	public float fluctuationPeriod = 0.5f;
	/// <summary>
	/// The smooth used when moving.
	/// </summary>
	public float smooth = 5.0f;
	/// <summary>
	/// The smooth of non-based movements.
	/// </summary>
	public float quantumSmooth = 0.1f;
	/// <summary>
	/// If true the vertical movement will be blocked while the lamp is on.
	/// </summary>
	public bool noMovementOnLight = true;

	/// <summary>
	/// Sets the level of energy.
	/// </summary>
	public float energy;

	/// <summary>
	/// Max energy that can be reached
	/// </summary>
	public float energyMax;

	/// <summary>
	/// Min energy that can be reached
	/// </summary>
	public float energyMin;

	/// <summary>
	/// The random movement high limit.
	/// </summary>
	public float randomHighLimit;

	/// <summary>
	/// The random movement low limit.
	/// </summary>
	public float randomLowLimit;

	/// <summary>
	/// The target of the movement.
	/// </summary>
	public GameObject darkLight;

	/// <summary>
	/// Smoothacceleration of the player, used to give a speed feeling.
	/// </summary>
	public float smoothAcceleration;
	/// <summary>
	/// When true the game will stop.
	/// </summary>
	private bool pauseFlag;

	/// <summary>
	/// This timestamps is used to control the fluctuation of the player.
	/// </summary>
	private float nextActionTime;

	/// <summary>
	/// Keeps the Hue from the energy
	/// </summary>
	private Color newColor;

	/// <summary>
	/// The smooth at start type
	/// </summary>
	private float smoothAtStart;

	/// <summary>
	/// Used to know if a movement was performed by the arrow keys.
	/// </summary>
	private float lastVerticalInput;

	// Use this for initialization
	void Start () {
		// Starting from the light's current colour means the first blend has no jump.
		newColor = darkLight.GetComponent<Light>().color;
		// smooth grows every frame, and its start value is kept for setStartConfig.
		smoothAtStart = smooth;
	}
	
	// Update is called once per frame
	void Update () {

		if (!pauseFlag) {
						if (((FPlayerHorizontalMovement)GetComponent ("FPlayerHorizontalMovement")).velocity > 0) {
								// With noMovementOnLight set, input is ignored while the light is
								// on.
								if (!noMovementOnLight || !((FLightChanger)GetComponent ("FLightChanger")).isLightsOn ()) {
										int upOrDown = getVerticalMovement ();

										if (upOrDown > 0) {
												// energy is the target y, moved one unit per input
												// and kept within energyMin and energyMax.
												if (energy + 1 <= energyMax) {
														energy += 1;
												}
										} else if (upOrDown < 0) {
												if (energy - 1 >= energyMin)
														energy -= 1;
										}

										newColor = setNewColor ();
								}

						}
				
						if (((FPlayerHorizontalMovement)GetComponent ("FPlayerHorizontalMovement")).velocity > 0) {
						// Blends toward y = energy; once deltaTime*smooth reaches 1 it snaps at
						// once.
						transform.position = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, energy, transform.position.z), Time.deltaTime * smooth);
				}
				darkLight.GetComponent<Light>().color = Color.Lerp(darkLight.GetComponent<Light>().color, newColor,Time.deltaTime*smooth);
				// Not scaled by deltaTime, so it grows per frame rather than per second.
				smooth += smoothAcceleration;
		}
	}

	public Color setNewColor(){
		// Keeps the current saturation and brightness and replaces only the hue, taken from the
		// light energy.
		HSBColor newHSB = new HSBColor(newColor);
		float energyHue = GUIEnergyManager.GetEnergyHSB(GetComponent<FLightChanger>().lightEnergy).h;
		newHSB.h=energyHue;
		return newHSB.ToColor();
	}

	/// <summary>
	/// Sets the start config.
	/// </summary>
	public void setStartConfig(){
		smooth = smoothAtStart;
		pauseFlag = false;
	}

		/// <summary>
		/// Gets the vertical movement (-1, 0, 1) if both inputs work (such as A e W) it will return zero.
		/// This function consider movements using the arrow keys and the vertical position of touch screen.
		/// </summary>
		/// <returns>The vertical mouse movement.</returns>
		private int getVerticalMovement(){

				int retorno = 0;
				int actualInput = 0;
				float inputValue = Input.GetAxisRaw ("Vertical");
		
				if (inputValue > 0) {
						actualInput = 1;
				} else {
						if (inputValue < 0) {
								actualInput = -1;
						} 
				}

				// Keys count only when their state changes, so holding one moves a single step,
				// and releasing resets the state to 0.
				if(actualInput != lastVerticalInput){
						retorno = actualInput;
		}
		lastVerticalInput = actualInput;
		// Touch overrides keys, and up is checked first.
		if (upTouchInput()) {
			retorno = 1;	
		} else if (downTouchInput()) {
						retorno = -1;
		}
				return retorno;

	}

	/// <summary>
	/// Check for a touch above the screen vertical center.
	/// </summary>
	/// <returns><c>true</c>, if input was upTouched, <c>false</c> otherwise.</returns>
	private bool upTouchInput(){
		bool retorno = false;
		for (int i = 0; !retorno && i < Input.touches.Length; i++) {
			Touch touch = (Touch) Input.touches.GetValue(i);
			if(touch.phase == TouchPhase.Began){
				// Only touches on the right half count, and only as they begin, so a held finger
				// moves once.
				if(touch.position.x >= Screen.width/2){
					if(touch.position.y >= Screen.height/2){
						retorno = true;
					}
				}
			}
		}
		return retorno;
	}

	/// <summary>
	/// Check for a touch below the screen vertical center.
	/// </summary>
	/// <returns><c>true</c>, if input was downTouched, <c>false</c> otherwise.</returns>
	private bool downTouchInput() {
		bool retorno = false;
		for (int i = 0; !retorno && i < Input.touches.Length; i++) {
						Touch touch = (Touch) Input.touches.GetValue(i);
						if(touch.phase == TouchPhase.Began){
								if(touch.position.x >= Screen.width/2){
										if(touch.position.y < Screen.height/2){
												retorno = true;
										}
								}
						}
				}
		return retorno;
		}

		/// <summary>
		/// Deactivates the second speheres used in scene.
		/// Under construction, was removed from game.
		/// </summary>
		public void deactivateSpheres(){
		}

	public void pause()
	{
		// Ignored after death, as in the horizontal movement.
		if (((FPlayerHorizontalMovement)GetComponent ("FPlayerHorizontalMovement")).velocity > 0)
						pauseFlag = true;
	}
	public void resume(){
		pauseFlag = false;
	}
}
