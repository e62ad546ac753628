using UnityEngine;
/// <summary>
/// This class is used to show user manual in the help screen (both tablet and pc).
/// </summary>
public class HelpGUIManager : MonoBehaviour {

	/// <summary>
	/// The text of the help screen.
	/// </summary>
	private GUIText guitext;
	
	/// <summary>
	/// The TextOnTablet.
	/// </summary>
	public string textOnTablet;

	// Use this for initialization
	void Start () {
		guitext = GetComponent<GUIText> ();
		setStyle ();
		// Appended once at Start.
		if (GameStatus.isTablet () ||GameStatus.isDebugVersion()) {
						guitext.text += textOnTablet;
		}
	}

	/// <summary>
	/// This one set the style  according the screen size
	/// </summary>
	private void setStyle(){
		// Font size follows screen width; 1920 wide gives 64.
		guitext.fontSize = Screen.width/30;
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// On GUI event we will reset the style if the device is in debug mode.
	/// </summary>
	void OnGUI(){
		if(GameStatus.isDebugVersion())
			setStyle ();
	}
}
