using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This class is used to manage the game menu of option, the end of game, the render of the achievements and the
/// return to the main manu.
/// </summary>
public class InGameGUIManager : MonoBehaviour, Pausable {

	/// <summary>
	/// If true the player is dead and game is stoped, showing a end menu option.
	/// </summary>
	[HideInInspector]
	public bool showMenu;
	/// <summary>
	/// The game pause screen.
	/// </summary>
	[HideInInspector]
	public bool showPause;
	/// <summary>
	/// A list of motivation words from Shakespeare (to be fair).
	/// </summary>
	public string[] EndSentences;
	/// <summary>
	/// The probability to show a boring sentence about full version or a sentence from Shakespeare.
	/// </summary>
	public float SupportSentenceProb;
	/// <summary>
	/// A list of paratext that calls the develop patience.
	/// </summary>
	public string[] SupportSentences;

	/// <summary>
	/// The width of end game menu.
	/// </summary>
	public int menuBoxWidthProportion;
	
	/// <summary>
	/// The height of end game menu.
	/// </summary>
	public int menuBoxHeightProportion;
	
	/// <summary>
	/// The skin for the menu options.
	/// </summary>
	public GUISkin InGameMenuSkin;
	
	/// <summary>
	/// The skin for the menu title.
	/// </summary>
	public GUISkin InGameMenuTitleSkin;

	/// <summary>
	/// The time that the achievement will stay on the screen.
	/// </summary>
	public float timeToShowAchievement;

	/// <summary>
	/// The star PNG to be rendered on the PAUSE screen.
	/// </summary>
	public Texture drawStar;
		
	/// <summary>
	/// The width of the star.
	/// </summary>
	public int starW = 100; 
		
	/// <summary>
	/// The height of the star.
	/// </summary>
	public int starH = 100;

	/// <summary>
	/// The achievement GUI overlay.
	/// </summary>
	public GameObject achievementGUI;

	/// <summary>
	/// The multi platform keyboard helper.
	/// </summary>
	public GameObject keyboardHelper;

	/// <summary>
	/// The main camera.
	/// </summary>
	public Camera mainCamera;

	/// <summary>
	/// The in game status game object.
	/// </summary>
	public GameObject inGameStatusGameObject;
	
	/// <summary>
	/// A list of achievements unlocked ready to show
	/// </summary>
	private List<Achievement> achievementsToShow = new List<Achievement>();
	/// <summary>
	/// The achievement currently showing
	/// </summary>
	private Achievement achievementShowing;
	/// <summary>
	/// Time the achievement started to show
	/// </summary>
	private float showAchievementTimeMark;
	/// <summary>
	/// The index of the message of game over.
	/// </summary>
	private int EndSentenceIndex;
	/// <summary>
	///  A random picked sentence to be showed on the game over.
	/// </summary>
	private string MotivationalSentence="";
	/// <summary>
	/// The index of the shown support sentence.
	/// </summary>
	private int SupportSentenceIndex;
	
	/// <summary>
	/// The license manager.
	/// </summary>
	private LicenceManager License;
	
	// Use this for initialization
	public void Start () {
		//keyboard overlay is shown only for PC games
		if (GameStatus.isPlatformMobile()) {
			// The keyboard helper is only shown off mobile.
			keyboardHelper.SetActive (false);
				}
		// Needs an object tagged LicenceManager in the scene.
		License = GameObject.FindGameObjectWithTag("LicenceManager").GetComponent<LicenceManager>();
		ResetEndSentence();
	}
	
	// Update is called once per frame
	public void Update () {
		//ESC to return to main menu
		if (achievementShowing == null && achievementsToShow.Count == 0 && showMenu && !showPause) {
						// Leaves only from the game-over menu with no achievement queued or
						// showing.
						if (Input.GetKey (KeyCode.Escape))
								returnToMainMenu ();
				}

		// One achievement at a time, first in first out, each on screen for timeToShowAchievement
		// seconds.
		if (achievementShowing != null) {
						//close it?
						if (Time.time > showAchievementTimeMark + timeToShowAchievement) {
								achievementShowing = null;
								// Lifts the overlay by 1, undoing the drop in drawAchievement.
								achievementGUI.transform.position += new Vector3 (0, 1, 0);
						} else {
								// Called every frame but moves the overlay only once, because of
								// the y check.
								drawAchievement ();
						}
				} else {
						//Not showing anything, next!
						if (achievementsToShow.Count > 0) {
								achievementShowing = achievementsToShow [0];
								achievementsToShow.RemoveAt (0);
								// The timer starts when an achievement is taken from the queue; it
								// is drawn from the next frame.
								showAchievementTimeMark = Time.time;
						}
				}

	}
	
	/// <summary>
	/// Add an achievement on the list  ready to be showed
	/// </summary>
	/// <param name="ach">Ach.</param>
	public void showAchievement (Achievement ach){
		achievementsToShow.Add (ach);
	}
	
	/// <summary>
	/// Resets the end sentence.
	/// This serve to choose the message for the player when game is stopped.
	/// </summary>
	public void ResetEndSentence(){
		// Exclusive upper bound; both arrays must be non-empty.
		EndSentenceIndex=Random.Range(0,EndSentences.Length);
		SupportSentenceIndex=Random.Range(0,SupportSentences.Length);
		
		// Support sentences appear only in the demo; a probability of 0.3 gives about 30% of those
		// game overs.
		bool supportSentence= SupportSentenceProb > Random.Range (0f, 1f);
		if (License.IsDemo () && supportSentence) {
						MotivationalSentence = SupportSentences [SupportSentenceIndex];
		} else {
			MotivationalSentence = EndSentences [EndSentenceIndex];		
			}
	}

	
	/// <summary>
	/// Executed periodically to render the GUI components
	/// </summary>
	void OnGUI(){
		//During the pause screen
		GUI.skin = InGameMenuSkin;
		// At width 1000 and proportion 50 the box is 500 wide at x 250.
		if (showPause) {
						//Render score title box
						int menuWidth = Screen.width * menuBoxWidthProportion / 100;
						int menuHeight = Screen.height * menuBoxHeightProportion / 100;
						int leftPos = (Screen.width - menuWidth) / 2;
						int topPos = (Screen.height - menuHeight) / 2;
						Rect contentRect = new Rect (leftPos, topPos, menuWidth, menuHeight);
		
				GUILayout.Window(0,contentRect,drawPause,string.Empty);
		}

				//When game is stop
		if (showMenu) {
						// The game-over menu is held back while an achievement shows, so it does
						// not cover it.
						if (achievementShowing == null) {
								//Render score title box
							int menuWidth = Screen.width * menuBoxWidthProportion / 100;
							// 20 points taller than the pause box and placed at a third of the
							// free height instead of half.
							int menuHeight = Screen.height * (menuBoxHeightProportion + 20) / 100;
							int leftPos = (Screen.width - menuWidth) / 2;
							int topPos = (Screen.height - menuHeight) / 3;
								Rect contentRect = new Rect(leftPos,topPos,menuWidth,menuHeight);
		
								GUILayout.Window(0, contentRect, drawMenu, string.Empty);
				
						}
				}
		}
	
	/// <summary>
	/// Draws the menu of options.
	/// </summary>
	/// <param name="windowID">Window I.</param>
	private void drawMenu(int windowID){
		GUILayout.BeginVertical();
		GUI.skin = InGameMenuTitleSkin;
		GUILayout.Label("Game Over");
		GUI.skin = InGameMenuSkin;
		if(GUILayout.Button("Try again")){
			((FPlayerHorizontalMovement)GetComponent("FPlayerHorizontalMovement")).restartGame();
			// Hidden after restartGame has reset the run.
			showMenu = false;
		}
		if(GUILayout.Button("Back to main menu")){
			returnToMainMenu();
				}
		// Shows 0 when no score has been stored.
		GUILayout.Label ("Best Score: " + PlayerPrefs.GetInt ("Top Score", 0));
		GUILayout.Label (MotivationalSentence);
		GUILayout.EndVertical ();
		
	}

	/// <summary>
	/// Draws the pause menu.
	/// </summary>
	private void drawPause(int windowID){
		GUILayout.BeginVertical();
		GUI.skin = InGameMenuTitleSkin;
		GUILayout.Label("Pause");
		GUI.skin = InGameMenuSkin;
		if(GUILayout.Button("Resume")){
			// Goes through InGameStatus so every listener, this one included, resumes.
			inGameStatusGameObject.GetComponent<InGameStatus>().resume();
			showPause = false;
		}
		if(GUILayout.Button("Back to main menu")){
			returnToMainMenu();
		}
		GUILayout.EndVertical ();
		
	}

	/// <summary>
	/// Draws the achievement once unlocked on a GUIOverlayer, wich contains only single elements
	/// </summary>
	private void drawAchievement(){
		// y of 0 means shown; text is set once and the overlay dropped into view.
		if (achievementGUI.transform.position.y != 0) {
						((GUIText)achievementGUI.transform.Find ("AchievementTitleText").GetComponent ("GUIText")).text = achievementShowing.title;
						((GUIText)achievementGUI.transform.Find ("AchievementDescriptionText").GetComponent ("GUIText")).text = achievementShowing.subtitle;
						achievementGUI.transform.position -= new Vector3 (0, 1, 0);
				}
	}

	/// <summary>
	/// Returns to the main menu scene.
	/// </summary>
	private void returnToMainMenu(){
		// Music is stopped before the scene changes.
		mainCamera.GetComponent<AudioSource>().Stop();
		Application.LoadLevel("StartMenu");
	}

	/// <summary>
	/// Pause the game hiding the distance score and showing pause tools.
	/// </summary>
	public void pause(){
		// No pause screen over the game-over menu.
		if(!showMenu)
			showPause= true;
	}
	/// <summary>
	/// Resumes the game, exibiting again the original game.
	/// </summary>
	public void resume(){
				if(!showMenu)
			showPause = false;	
	}
}
