using UnityEngine;

/// <summary>
/// This class controls and encapsulates the behavior that makes the player go forward automatically
/// and slow until dead.
/// </summary>
public class FPlayerHorizontalMovement : MonoBehaviour, Pausable {

	/// <summary>
	/// If true will not for the player to stop
	/// </summary>
	public bool godMode;
	/// <summary>
	/// The velocity exerted on the player, velocity is decrease on each collision.
	/// </summary>
	public float velocity;

	/// <summary>
	/// A positive value added to velocity each frame.
	/// </summary>
	public  float acceleration;

	/// <summary>
	/// An object with an audio source for the hit sound.
	/// </summary>
	public GameObject sounds;

	/// <summary>
	/// An object with the map background mesh.
	/// </summary>
	public GameObject backGround;

	/// <summary>
	/// The speed proportion of the background. It is lower than the player0s one,
	/// to create an on-goinp illusion.
	/// </summary>
	public float bgVelocityFactor;
	/// <summary>
	/// The starting position of the background.
	/// </summary>
	private Vector3 bgStartPosition;

	/// <summary>
	/// When false the game level will be pre built. If true, the game will generate the map procedural.
	/// </summary>
	public bool levelBuild;

	/// <summary>
	/// One game map prefab, useful when player restarts the game or at the beginning of the game.
	/// </summary>
	public GameObject startLevel;

	/// <summary>
	/// A list of game Maps prefabs.
	/// </summary>
	public System.Collections.Generic.List<GameObject> prefabList = new System.Collections.Generic.List<GameObject>();

	/// <summary>
	/// Objects instantaited from prefab list or start level stored here.
	/// </summary>
	private System.Collections.Generic.List<GameObject> activeLevels = new System.Collections.Generic.List<GameObject>();

	/// <summary>
	/// Create level before arrive this distance from level end
	/// </summary>
	public float levelCreationDistance;

	/// <summary>
	/// Keeps the text used to show the distance run.
	/// </summary>
	public GUIText distanceText;

	/// <summary>
	/// Keeps a reference to a powerUpPrefab.
	/// </summary>
	public GameObject powerUp;

	/// <summary>
	/// instatiated power ups are stored here
	/// </summary>
	private System.Collections.Generic.List<GameObject> activePowerUps = new System.Collections.Generic.List<GameObject>();

	/// <summary>
	/// Amount of times background was increased
	/// </summary>
	private int bgScalations;

	/// <summary>
	/// Width of background unscalated
	/// </summary>
	private float bgXSize;

	/// <summary>
	/// The power up probability.
	/// </summary>
	public float powerUpProbability;

	/// <summary>
	/// The increase in energy for the picking of a PowerUp.
	/// </summary>
	public int puEnergyIncrease;

	/// <summary>
	/// The green and white shinning material of the boxes
	/// </summary>
	public Material boxShinningMaterial;

	/// <summary>
	/// Keeps the reference to the level the player is running on
	/// </summary>
	private GameObject currentLevel;

	/// <summary>
	/// Keeps the reference to the last level instantiated
	/// </summary>
	private GameObject lastLevel;

	/// <summary>
	/// Keeps the reference to the next level instantiated
	/// </summary>
	private GameObject nextLevel;
	/// <summary>
	/// If true the game will not increase player velocity.
	/// </summary>
	private bool pauseFlag;

	/// <summary>
	/// The speed of the player when the game start.
	/// </summary>
	private float velocityAtStart;

	/// <summary>
	/// Keeps reference to objects that stoped the game.
	/// </summary>
	private GameObject absorvingObstacle;
	// Use this for initialization
	void Start () {
		// Start position and unscaled width are captured before any stretching, so restartGame can
		// put the background back exactly.
		bgStartPosition = backGround.transform.position;
		bgXSize = backGround.GetComponent<Collider> ().bounds.size.x;
		// Restored on restart, and also sets how fast the player is pulled into an obstacle after
		// death.
		velocityAtStart = velocity;

		// In procedural mode the run starts on startLevel, and it is kept in activeLevels so
		// restartGame can destroy it.
		if (!levelBuild) {
			currentLevel = (GameObject)GameObject.Instantiate(startLevel);
			activeLevels.Add(currentLevel);
			currentLevel.transform.GetChild (0).GetComponent<Renderer> ().materials = new Material[]{boxShinningMaterial};
		}
	}
	
	// Update is called once per frame
	void Update () {
		//Time.deltaTime is the time from the last Update call
		if (!pauseFlag) {
			// Velocity drops to zero only on a collision, so movement and acceleration run only
			// while the player is alive.
			if(velocity > 0){
				transform.position = new Vector3(transform.position.x+velocity * Time.deltaTime,transform.position.y,transform.position.z);
				// The background moves by the player's step times bgVelocityFactor; at velocity
				// 10, deltaTime 0.02 and factor 0.5, the player moves 0.2 and the background 0.1.
				backGround.transform.position = new Vector3(backGround.transform.position.x+  velocity*Time.deltaTime*bgVelocityFactor, backGround.transform.position.y, backGround.transform.position.z);
				velocity += acceleration*Time.deltaTime;
	
				//Text with total distance walked
				distanceText.text=""+(int)(transform.position.x);
	
				if(!levelBuild){
					// The furthest child x of the current level plus 0.5.
					float levelEnd = ((LevelEndPosition)currentLevel.GetComponent("LevelEndPosition")).X;
					//next level not created yet
					if(nextLevel == null){
	
						// Spawns once the player is within levelCreationDistance of the level end;
						// with end 50 and distance 20, that happens past x 30.
						if(transform.position.x + levelCreationDistance > levelEnd){
							// The upper bound is exclusive, so every prefab can be picked;
							// prefabList must not be empty, since Range(0,0) returns 0 and
							// indexing it throws.
							int levelToCreate = Random.Range(0, prefabList.Count);
							nextLevel = (GameObject)GameObject.Instantiate(prefabList[levelToCreate]);
							activeLevels.Add(nextLevel);
							// The prefab's own x becomes an offset from the end of the current
							// level.
							nextLevel.transform.position = new Vector3(nextLevel.transform.position.x+levelEnd, nextLevel.transform.position.y, nextLevel.transform.position.z);
							//Create Power up?
							float rollPrize = Random.Range(0f,1f);
							if(powerUpProbability > rollPrize){
								// Lanes 0 to 2 give y of 1.5, 2.5 or 3.5.
								int powerUpLine = Random.Range(0,3);
								GameObject instPU = (GameObject)GameObject.Instantiate(powerUp);
								instPU.transform.position = new Vector3(nextLevel.transform.position.x + 2,powerUpLine+1.5f,0);
								activePowerUps.Add(instPU);
							}
						}
					}
					if(nextLevel != null){
						// This is the same check as the spawn, so a fresh level becomes current in
						// the frame it is created, and the next spawn waits for the new level's
						// end. The level before the last one is behind the player by then, so it goes.
						if(transform.position.x + levelCreationDistance > levelEnd){
							if(lastLevel != null){
								activeLevels.Remove(lastLevel);
								Destroy(lastLevel);
							}
							lastLevel = currentLevel;
							currentLevel = nextLevel;
							nextLevel = null;
						}
					}
				}
				// The background is only extended while the light is on.
				if(((FLightChanger)GetComponent("FLightChanger")).isLightsOn()){
					// Child 0 of the background marks its far edge; the background grows when the
					// player is within 15 units of it.
					if(transform.position.x + 15 > backGround.transform.GetChild(0).transform.position.x){
						// Each step adds a tenth of the width to the scale and shifts by half a
						// width, and the texture repeat grows by 1 so it tiles instead of
						// stretching; bgScalations counts steps for restart.
						backGround.transform.localScale+= new Vector3(bgXSize/10,0,0);
						backGround.transform.position+= new Vector3(bgXSize/2,0,0);
						backGround.transform.GetComponent<Renderer>().material.mainTextureScale+= new Vector2(1,0);
						bgScalations++;
					}
				
				}
			}else{
				// Zero is set only by a collision, so absorvingObstacle is assigned here; the
				// player closes a fraction deltaTime*velocityAtStart*2 of the gap each frame, e.g.
				// 0.02*5*2 = 0.2.
				if(velocity == 0){
					((InGameGUIManager)GetComponent("InGameGUIManager")).showMenu= true;
	
					transform.position = Vector3.Lerp(transform.position,absorvingObstacle.transform.position, Time.deltaTime*velocityAtStart*2);
				}
			} 
			((AchievementManager)GetComponent("AchievementManager")).updateHorizontalMovement(velocity>0,transform.position.x,velocity);
		}
	}

	/// <summary>
	/// Power-ups are recognised by the name Instantiate gives clones, so a renamed prefab counts as
	/// an obstacle.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.name.Equals ("PowerUp(Clone)")) {
			Destroy(other.gameObject);
			((FLightChanger)GetComponent("FLightChanger")).increaseEnergy(puEnergyIncrease);
			((AchievementManager)GetComponent("AchievementManager")).updateEnergyPowerUpPicked();
		} else {
			// Sound counts as on when the preference was never saved.
			if(PlayerPrefs.GetInt("SoundsOn",1) != 0){
				sounds.GetComponent<AudioSource>().Play();
			}
		// godMode only protects while x is at most 100.
		if (!godMode || transform.position.x > 100) {
						absorvingObstacle = other.gameObject;
						absorvingObstacle.GetComponent<Renderer> ().materials = new Material[]{boxShinningMaterial};
						// Zero velocity is the dead state that both movement scripts and pause
						// check.
						velocity = 0;
				}
		}
	}
	/// <summary>
	/// Restarts the game.
	/// </summary>
	public void restartGame(){
		// Only x is reset here; the vertical script resets its own state.
		transform.position = new Vector3(0,transform.position.y,transform.position.z);
		// References are dropped before the objects are destroyed, and Destroy takes effect at the
		// end of the frame.
		if(!levelBuild){
			lastLevel=null;
			nextLevel = null;
			currentLevel=null;
			foreach(GameObject lv in activeLevels){
				Destroy(lv);
			}
			activeLevels.Clear();
			foreach(GameObject pu in activePowerUps){
				Destroy(pu);
			}
			activePowerUps.Clear();
			currentLevel = (GameObject)GameObject.Instantiate(startLevel);
			activeLevels.Add(currentLevel);
		}
		backGround.transform.position=bgStartPosition;
		// Subtracts exactly what the stretches added, so it must run before bgScalations is
		// zeroed.
		backGround.transform.localScale-= new Vector3(bgScalations*bgXSize/10,0,0);
		backGround.transform.GetComponent<Renderer>().material.mainTextureScale-= new Vector2(bgScalations,0);
		bgScalations=0;
		GetComponent<FLightChanger>().restoreLightEnergy();
		velocity = velocityAtStart;
		GetComponent<FPlayerVerticalMovement>().setStartConfig();
		GetComponent<AchievementManager>().restart();
		GetComponent<InGameGUIManager>().ResetEndSentence();
		absorvingObstacle=null;
		// Restart is reached from the game-over menu, so any pause is cleared.
		pauseFlag = false;
	}

	public void pause()
	{
		// Pause is ignored after death, so the pull into the obstacle and the menu keep going.
		if (velocity > 0)
						pauseFlag = true;
	}
	public void resume(){
		pauseFlag = false;
	}

}
