using UnityEngine;
using System.Collections.Generic;

public class PlayerHorizontalMovement : MonoBehaviour {
	
	//Flag for whether activate godmode or not
	public bool godMode;	
	//Player forwarding speed
	public float velocity;
	//Sound of collision
	public GameObject sounds;
	//Reference to the scenery
	public GameObject backGround;
	//Factor for adjusting background speed
	public float bgVelocityFactor;	
	//Initial player speed
	private float velocityAtStart;
	//Initial background position
	private Vector3 bgStartPosition;
	
	//Activate it if you have generated the level by script
	public bool levelBuild; 	
	//Reference to the current level
	private GameObject currentLevel;
	//Reference to the last reached level
	private GameObject lastLevel;
	//Reference to the current next level
	private GameObject nextLevel;
	//Background prefab x size, used for dimensionet it as it grows
	private float bgXSize;
	//Number of backgorund x scale
	private	int bgScalations;
	//Prefab list
	public List<GameObject> prefabList = new List<GameObject>();
	//Active levels list
	List<GameObject> activeLevels = new List<GameObject>();
	
	/// <summary>
	/// Records the starting velocity, background position and width so restartGame can undo every
	/// change.
	/// </summary>
	void Start () {
		
		bgStartPosition = backGround.transform.position;	
		bgXSize = backGround.GetComponent<Collider>().bounds.size.x;	//Set the initial size of the background
		velocityAtStart = velocity;	
		
		if(!levelBuild){
			//Choose and set random the level
			int prefabIndex = UnityEngine.Random.Range(0,prefabList.Count);
			// Range on ints excludes the maximum, so every prefab index is valid; an empty list
			// throws.
			currentLevel = (GameObject) Instantiate(prefabList[prefabIndex]);
			activeLevels.Add(currentLevel);
		}
	
	}
	

	
	void Update () {
		//Move player forward
		transform.position = new Vector3(transform.position.x+velocity*Time.deltaTime,transform.position.y,transform.position.z);
		//Move background accordingly to its factor
		backGround.transform.position = new Vector3(backGround.transform.position.x + velocity * Time.deltaTime * bgVelocityFactor, backGround.transform.position.y, backGround.transform.position.z);
		
		
		//Generate the next level
		if(!levelBuild){
			//Position of end checkpoint in x axis from current level
			float endLevelPosition = ((LevelEndPosition)currentLevel.GetComponent("LevelEndPosition")).X;
			
			//If next level doesnt exist and player is in the middle of actual level create it based on the position of end checkpoint
			if(nextLevel == null){
				// The next piece spawns once the player is within 10 units of the current piece's
				// end.
				if(transform.position.x + 10 > endLevelPosition){
					//Choose and set random the level
					int prefabIndex = UnityEngine.Random.Range(0,prefabList.Count);
					nextLevel = (GameObject) Instantiate(prefabList[prefabIndex]);
					activeLevels.Add(nextLevel);
					// The prefab's own offset is shifted by the end position so the new piece
					// joins the old one.
					nextLevel.transform.position = new Vector3(nextLevel.transform.position.x+endLevelPosition,nextLevel.transform.position.y, nextLevel.transform.position.z);
				}
			}
			
			//If next level exists and player reach it then set upcoming correctly
			if(nextLevel != null){
				// Hands over to the next piece as soon as it exists while the player is still
				// before the end; the piece before the last one is behind the player by then, so it goes.
				if(transform.position.x <= endLevelPosition){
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
		
		/*
			If lights on grow background sprite
		*/
		if(((LightChanger)GetComponent("LightChanger")).isLightsOn()){
			// Grows the background when the player is within 15 units of its first child's
			// position.
			if (transform.position.x + 15 > backGround.transform.GetChild(0).transform.position.x){
				// Each growth adds a tenth of the original width to the scale and shifts by half a
				// width; bgScalations counts the steps for undoing.
				backGround.transform.localScale += new Vector3(bgXSize/10.0f,0,0);
				backGround.transform.position += new Vector3(bgXSize/2.0f,0,0);
				// The texture tiles once more per growth so it is not stretched.
				backGround.transform.GetComponent<Renderer>().material.mainTextureScale += new Vector2(1, 0);
				bgScalations ++;
			}
		}
	}
	
	/*
		Collision event detect
	*/
	void OnTriggerEnter (Collider other){
		sounds.GetComponent<AudioSource>().Play();
		//If godmode is activated player bounces the obstacle, otherwise game over
		if(!godMode){
			// Zero velocity is the game-over signal OnGUI checks.
			velocity = 0;	
		}
	}
	
	/*
		Game over popup
	*/
	void OnGUI () {
		if(velocity == 0){
			GUI.Box(new Rect(30,30,100,90), "Game Over");
			
			if(GUI.Button(new Rect(40,60,80,20), "Try again.")){
				restartGame();	
			}
			
			if(GUI.Button(new Rect(40, 90, 80, 20), "Start Menu")){
				Application.LoadLevel("StartMenu");
			}
		}
	}
	
	
	//Restart the player position keeping the velocity it had at the begining and other atributes it has
	private void restartGame(){
		//Set player to initial position in x axis
		transform.position = new Vector3(0, transform.position.y, transform.position.z);
		
		
		if(!levelBuild){
			//Destroy lever prefabs
			foreach(GameObject l in activeLevels){
				Destroy(l);
			}
			activeLevels.Clear();
			
			//Reset active level
			lastLevel = null;
			nextLevel = null;
			//Choose and set random the level
			int prefabIndex = Random.Range(0,prefabList.Count);
			currentLevel = (GameObject) Instantiate(prefabList[prefabIndex]);
			activeLevels.Add(currentLevel);
		}
	
		
		//Set background position and size
		backGround.transform.position = bgStartPosition;
		// Subtracts exactly what the growths added; with 3 growths, 3 × bgXSize/10 comes off the
		// scale.
		backGround.transform.localScale -= new Vector3(bgScalations * (bgXSize/10.0f),0,0);
		backGround.transform.GetComponent<Renderer>().material.mainTextureScale -= new Vector2(bgScalations, 0);
		bgScalations = 0;
		
		
		//Turn lights on
		((LightChanger)GetComponent("LightChanger")).setLights(true);
		
		//Player velocity
		velocity = velocityAtStart;
	
	}
}
