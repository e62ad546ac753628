using UnityEngine;

public class PlayerVerticalMovement : MonoBehaviour {

	//Player energy limits
	public int energy;
	public int energyMax;
	public int energyMin;
	
	public float randomHighLimit;
	public float randomLowLimit;
	
	//Player speed factors
	public float fluctuationPeriod = 0.5f;
	public float smooth = 5.0f;
	public float quantumSmooth = 0.1f;
	
	
	public GameObject darkLight;
	public GameObject topSphere;
	public GameObject bottonSphere;
	
	private float nextActionTime;
	private	Color newColor;
	
	void Start () {	
	
		newColor = darkLight.GetComponent<Light>().color;
	
	}

	/// <summary>
	/// Energy is the player's vertical level and always stays within energyMin and energyMax.
	/// </summary>
	void Update () {
	
			
		if(Input.GetKeyDown(KeyCode.UpArrow)){	//If user press up arrow player increase one level its vertical position
			if(energy + 1 <= energyMax){
				energy += 1;
				newColor = setNewColor();
			}
		}else if(Input.GetKeyDown(KeyCode.DownArrow)){	//If user press down arrow player decrease one level its vertical position
			if(energy - 1 >= energyMin){
				energy -=1;
				newColor = setNewColor();
			}
		}
		
		/*
			Random fluctuations based on a uniform propability
		*/
		if(Time.time > nextActionTime){
			// Adding the period, not resetting to Time.time, keeps fluctuations on a fixed
			// schedule.
			nextActionTime += fluctuationPeriod;
			
			// Random jumps happen only while darkLight is inactive.
			if(!darkLight.activeInHierarchy){
				float random = Random.Range(0.0f,1.0f);
				// Values at or below randomLowLimit drop a level, at or above randomHighLimit
				// raise one, otherwise nothing happens.
				if (random <= randomLowLimit){
					if(energy - 1 >= energyMin){
						energy -= 1;
						newColor = setNewColor();
						transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x,energy,transform.position.z), Time.deltaTime*quantumSmooth);
					}
				}else if (random >= randomHighLimit){
					if(energy + 1 <= energyMax){
						energy += 1;
						newColor = setNewColor();
						transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x,energy,transform.position.z), Time.deltaTime*quantumSmooth);
					}
				}
			}
		}
		
		
		/*
			Moving smothly to the new position
		*/
		transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x,energy,transform.position.z), Time.deltaTime*smooth);
		darkLight.GetComponent<Light>().color = Color.Lerp(darkLight.GetComponent<Light>().color, newColor, Time.deltaTime*smooth );
	}
	
	
	/*
		Method that calculates the next color based on the position
	*/
	public Color setNewColor(){
		// Builds from the current colour so only the hue changes.
		HSBColor hsbColor = new HSBColor(newColor);
		//This equation makes the color be set in a range from blue to red
		float hueChanger = ((float)(energy-energyMin)/(float)(energyMax-energyMin))*(264f/360f);
		hsbColor.h = hueChanger;
		
		return hsbColor.ToColor();
	}
	
	/*
		Method to deactivate the sphere indicators of the player
	*/
	public void deactivateSpheres(){
		topSphere.SetActive(false);
		bottonSphere.SetActive(false);
	}
}
