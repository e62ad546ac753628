using System.Collections.Generic;
using UnityEngine;

public class StartMenuGuiManager : MonoBehaviour {

	/// <summary>
	/// Current menu to display
	/// </summary>
	public string menu = "Main";

	/// <summary>
	/// InGame Menu skin
	/// </summary>
	public GUISkin InGameMenuSkin;
	/// <summary>
	/// About skin
	/// </summary>
	public GUISkin AboutMenuSkin;
	/// <summary>
	/// InGame Menu skin with bigger title skin
	/// </summary>
	public GUISkin InGameMenuTitleSkin;
	/// <summary>
	/// Back button skin
	/// </summary>
	public GUISkin BackButtonSkin;
	/// <summary>
	/// Toggle buttons skins for diferents font sizes
	/// </summary>
	public Texture2D toggleOn16x16, toggleOff16x16;
	public Texture2D toggleOn32x32, toggleOff32x32;
	public Texture2D toggleOn64x64, toggleOff64x64;
	public Texture2D toggleOn128x128, toggleOff128x128;

	/// <summary>
	/// The help texture.
	/// </summary>
	public GUITexture helpTexture;

	/// <summary>
	/// The bold font.
	/// </summary>
	public Font BoldFont;

	// Star size
	public int starW = 100, starH = 100;

	// star achievement textures
	public Texture star, starbw;

	//Styles component for achievements list
	GUILayoutOption[] AchievementStartLayaout;

	/// <summary>
	/// Height and width prooportions for the main window
	/// </summary>
	public int hProportion, wProportion;


	/// <summary>
	/// The chivatex.
	/// </summary>
	public GUIText chivatex;

	/// <summary>
	/// The scroll controll prefab.
	/// </summary>
	public GameObject scrollControllPrefab;

	/// <summary>
	/// Selected quality level
	/// </summary>
	int selectedQuality;

	bool helpStable = false;


	GameObject aboutScrollControll = null;
	GameObject achievementScrollControll = null;
	GameObject buyScrollControll = null;

	/// <summary>
	/// The LicManager
	/// </summary>
	LicenceManager LicManager;

	// Use this for initialization
	void Start () {

		// Built once because starW and starH are read only here, so later changes to them do not
		// resize the achievement stars.
		AchievementStartLayaout = new GUILayoutOption[]{GUILayout.Width (starW),GUILayout.Height (starH)};
		// Sizes come from Screen.height at this moment, so styles must be set before the first
		// OnGUI call.
		setStyles ();
		// Set the game FPS
		Application.targetFrameRate = 60;

		//Should we change the quality settings?
		if (GameStatus.isTablet () || GameStatus.isDebugVersion ()) {
			// The stored level wins; the current quality level is only the default when nothing
			// was saved yet.
			selectedQuality = PlayerPrefs.GetInt ("QualitySetting", QualitySettings.GetQualityLevel ());
			QualitySettings.SetQualityLevel (selectedQuality);
		}

		// Find the licence manager
		LicManager = GameObject.FindGameObjectWithTag("LicenceManager").GetComponent<LicenceManager>();

		// Start the licence manager
		LicManager.CheckTrialPeriodically(1.0f);
	}

	// Add a new style for every new font size
	void setStyles ()
	{
		// These are references into the skin, so the writes below change the shared skin and not a
		// copy.
		GUIStyle normal = this.InGameMenuSkin.button;
		GUIStyle label = this.InGameMenuSkin.label;
		// Integer division: a 720 px tall screen gives a font size of 36, a 51 px title and a 90
		// px back button.
		int baseFontSize = Screen.height / 20;
		this.BackButtonSkin.button.fontSize = baseFontSize;
		normal.fontSize = baseFontSize;

		GUIStyle lowBackButton = this.AboutMenuSkin.button;
		GUIStyle lowLabel = this.AboutMenuSkin.label;
		baseFontSize = Screen.height / 20;
		lowBackButton.fontSize = baseFontSize;
		lowLabel.fontSize = baseFontSize;
		this.InGameMenuSkin.toggle.fontSize = baseFontSize;
		label.fontSize = baseFontSize;

		this.InGameMenuTitleSkin.label.fontSize = Screen.height / 14;
		this.BackButtonSkin.button.fixedHeight = Screen.height / 8;

		//Toggle stuff
		
		Texture2D toggleOn,toggleOff;
		int buttonSize = 0;
		// Picks the largest toggle texture not bigger than the font, so for font size 36 the 64x64
		// set is used.
		if (this.InGameMenuSkin.toggle.fontSize > 64) {
			toggleOn = toggleOn128x128;
			toggleOff = toggleOff128x128;
			buttonSize = 128;
		} else if (this.InGameMenuSkin.toggle.fontSize > 32) {
			toggleOn = toggleOn64x64;
			toggleOff = toggleOff64x64;
			buttonSize = 64;
		} else if (this.InGameMenuSkin.toggle.fontSize > 16) {
			toggleOn = toggleOn32x32;
			toggleOff = toggleOff32x32;
			buttonSize = 32;
		} else {
			toggleOn = toggleOn16x16;
			toggleOff = toggleOff16x16;
			buttonSize = 16;
		}
		this.InGameMenuSkin.toggle.normal.background = toggleOff;
		this.InGameMenuSkin.toggle.hover.background = toggleOff;
		this.InGameMenuSkin.toggle.active.background = toggleOff;

		this.InGameMenuSkin.toggle.onNormal.background = toggleOn;
		this.InGameMenuSkin.toggle.onHover.background = toggleOn;
		this.InGameMenuSkin.toggle.onActive.background = toggleOn;

		// Text starts 6 px right of the toggle image.
		this.InGameMenuSkin.toggle.padding.left = buttonSize + 6;
		// Centers text against the image: font 36 with a 64 px image gives padding.top = 14 and
		// margin.top = 20 - 14 = 6.
		this.InGameMenuSkin.toggle.padding.top = -(this.InGameMenuSkin.toggle.fontSize - buttonSize) / 2;
		this.InGameMenuSkin.toggle.margin.top = 20 +(this.InGameMenuSkin.toggle.fontSize - buttonSize) / 2;

		// Border equal to the full size keeps the image from being stretched.
		this.InGameMenuSkin.toggle.border.left = buttonSize;
		this.InGameMenuSkin.toggle.border.top = buttonSize;

		this.InGameMenuSkin.toggle.fixedWidth = buttonSize;
		this.InGameMenuSkin.toggle.fixedHeight = buttonSize;
	}

	// Draw the gui
	void OnGUI () {

		if (GameStatus.isDebugVersion ()) {
			// Debug builds recompute styles every GUI pass so they follow screen size changes.
			setStyles ();
		}
		// Select the skin for this menu
		GUI.skin = InGameMenuSkin;

		// Calculate the window dimensions
		int width = ((Screen.width * wProportion) / 100);
		// The proportions are percentages: 1280 px wide with wProportion 80 gives width 1024 and
		// left 128.
		int height = ((Screen.height * hProportion) / 100);
		
		// Calculate the window position
		int left = (Screen.width - width) / 2;
		int top = (Screen.height - height) / 2;
		Rect rec = new Rect(left,top,width,height);
		
		// Show the corresponding menu
		if (menu.Equals("Main")) {
			// Every menu uses window id 0, so only one menu window exists at a time. A menu value
			// not listed here draws nothing.
			GUILayout.Window (0,rec,drawMainMenu,string.Empty);
		}else if(menu.Equals("Options")){
			GUILayout.Window (0,rec,drawOptionsMenu,string.Empty);
		}else if(menu.Equals("About")){
			GUILayout.Window (0,rec,drawAboutMenu,string.Empty);
		}else if(menu.Equals("Achievements")){
			GUILayout.Window (0,rec,drawAchievementsMenu,string.Empty);
		}else if(menu.Equals("Help")){
			GUILayout.Window (0,rec,drawHelpMenu,string.Empty);
		}else if(menu.Equals("Buy")){
			GUILayout.Window (0,rec,drawBuyMenu,string.Empty);
		}


	}

	// Update is called once per frame
	void Update () {

		// If escape is pressed go to the corresponding menu
		if (Input.GetKeyDown(KeyCode.Escape)){

			// If we are not in the main menu go back there
			if (menu.Equals("Options") || menu.Equals("About") || menu.Equals("Achievements") || menu.Equals("Help") || menu.Equals("Buy")) {

				//If managing help stuff deactivate the texture first
				if(menu.Equals("Help")){
					// The help texture is a scene object outside the window, so it stays visible
					// unless it is turned off here.
					helpTexture.gameObject.SetActive(false);
				}

				// Leaving by Escape skips the Back button, so a quality change made in Options is
				// neither applied nor saved.
				menu = "Main";
			}else if(menu.Equals("Main")){
				//If we are in the main menu fully exit the game
				Application.Quit();
			}
		}


		//If we are on the help menu and no finger is toched the screen, it means that it just appear th menu, so this is stable
		// Or if i was stable and a finger is touching the screen go back to the main menu
		if (menu.Equals ("Help") && Input.touchCount==0) {
			// The touch that opened help may still be down; waiting for zero touches keeps that
			// same touch from closing it at once.
			helpStable = true;
		} else if (helpStable && menu.Equals ("Help") && Input.touchCount>0) {
			// Any new touch after that closes help.
			helpTexture.gameObject.SetActive (false);
			menu = "Main";
			helpStable=false;
		}

		chivatex.text = "input: "+Input.touchCount;

	}

	/// <summary>
	/// Main menu draw method
	/// </summary>
	/// <param name="windowID"></param>
	void drawMainMenu (int windowID) {

		GUILayout.BeginVertical();

		//Title part
		GUI.skin = InGameMenuTitleSkin;
		GUILayout.Label("Photon Rush");


		// Select the skin
		GUI.skin = InGameMenuSkin;
		// Start game
		if(GUILayout.Button("Start Game")){
			// This is the scene name; it must match the name in the build settings.
			Application.LoadLevel("Photon"); 
		
		}

		// Only mobile devices and tablets have control aids


		if(GameStatus.isPlatformMobile() || GameStatus.isDebugVersion() || GameStatus.isTablet())
		if (GUILayout.Button ("How to play")) {
			menu="Help";
		}

		// The buy button is shown only when the licence manager reports a demo build.
		if (LicManager.IsDemo ()) {

			GUILayout.BeginHorizontal();
			// Show achievements
			if(GUILayout.Button("Achievements")){
				
				// The scroll controllers are created on first open and reused later. The draw
				// methods read them without a null check, so menu must not be set to Achievements,
				// Buy or About any other way.
				if(achievementScrollControll==null){
					achievementScrollControll = Instantiate(scrollControllPrefab) as GameObject;
				}else{
					// Reopening starts from a reset scroll state.
					achievementScrollControll.GetComponent<ScrollControll>().reset();
				}
				
				menu = "Achievements";
			}

			// Show the controll for the buy screen
			if(GUILayout.Button("Support Science!")){
				if(buyScrollControll==null){
					buyScrollControll = Instantiate(scrollControllPrefab) as GameObject;
				}else{
					buyScrollControll.GetComponent<ScrollControll>().reset();
				}
				
				menu = "Buy";
			}
			GUILayout.EndHorizontal();

		}else{

			if(GUILayout.Button("Achievements")){
				
				if(achievementScrollControll==null){
					achievementScrollControll = Instantiate(scrollControllPrefab) as GameObject;
				}else{
					achievementScrollControll.GetComponent<ScrollControll>().reset();
				}
				
				menu = "Achievements";
			}

		}

		if (GameStatus.isPlatformMobile () || GameStatus.isDebugVersion() || GameStatus.isTablet()) {
			// Horizontal container

			GUILayout.BeginHorizontal();
			
			// Options menu button
			if(GUILayout.Button("Options")){
				menu = "Options";
			}
			
			// About menu button
			if(GUILayout.Button("About")){
				
				if(aboutScrollControll==null){
					aboutScrollControll = Instantiate(scrollControllPrefab) as GameObject;
				}else{
					aboutScrollControll.GetComponent<ScrollControll>().reset();
				}
				
				menu = "About";
			}
			
			GUILayout.EndHorizontal();

		}else{
			// About menu button
			if(GUILayout.Button("About")){
				
				if(aboutScrollControll==null){
					aboutScrollControll = Instantiate(scrollControllPrefab) as GameObject;
				}else{
					aboutScrollControll.GetComponent<ScrollControll>().reset();
				}
				
				menu = "About";
			}
		}

		// && binds before ||, so Exit shows on platforms that are neither iPhone nor tablet, and
		// always in debug builds.
		if (Application.platform != RuntimePlatform.IPhonePlayer && !GameStatus.isTablet() || GameStatus.isDebugVersion()) {
			// Exit
			if (GUILayout.Button ("Exit")) {
				Application.Quit ();
			}
		}
		// Show the best score achieved
		GUILayout.Label("Best Score: "+PlayerPrefs.GetInt("Top Score",0));

		GUILayout.EndVertical();
		
	}

	/// <summary>
	/// Options menu
	/// </summary>
	/// <param name="windowID"></param>
	void drawOptionsMenu (int windowID) {
		
		GUILayout.BeginVertical();

		GUI.skin = InGameMenuTitleSkin;
		GUILayout.Label("Options");
		
		GUI.skin = InGameMenuSkin;

		//Reset button
		if(GameStatus.isDebugVersion()){
			if(GUILayout.Button("Reset game data")){
				// This also clears the best score, quality and sound settings.
				PlayerPrefs.DeleteAll();				
			}
		}

		if (GameStatus.isTablet () || GameStatus.isDebugVersion ()) {
			GUILayout.Label("Quality settings");
			// The grid index is used as the quality level, so the order of QualitySettings.names
			// must match the levels.
			selectedQuality = GUILayout.SelectionGrid(selectedQuality,QualitySettings.names,3);
		}
		if (GameStatus.isPlatformMobile () || GameStatus.isDebugVersion()) {

			// The setting is written on every GUI pass, so a toggle takes effect at once without
			// Back.
			if (GUILayout.Toggle (PlayerPrefs.GetInt ("Controller aid", 1) != 0, "Show control hints")) {
		
				PlayerPrefs.SetInt ("Controller aid", 1);
			} else {
				PlayerPrefs.SetInt ("Controller aid", 0);
			}
		}

		if (GameStatus.isPlatformMobile () || GameStatus.isDebugVersion ()) {
			if (GUILayout.Toggle (PlayerPrefs.GetInt ("SoundsOn", 1) != 0, "Play music and sounds")) {
				PlayerPrefs.SetInt ("SoundsOn", 1);
				// Mute follows the saved flag on every draw of this menu.
				this.GetComponent<StarMenuMusicManager> ().setMute (false);
			} else {
				PlayerPrefs.SetInt ("SoundsOn", 0);
				this.GetComponent<StarMenuMusicManager> ().setMute (true);
			}
		}

		GUI.skin = BackButtonSkin;

		if(GUILayout.Button("Back")){

			// Quality is applied only when leaving through Back.
			QualitySettings.SetQualityLevel(selectedQuality);
			PlayerPrefs.SetInt("QualitySetting",selectedQuality);
			menu = "Main";
		}

		GUILayout.EndVertical();

	}

	/// <summary>
	/// Buy menu.
	/// </summary>
	/// <param name="windowID">
	/// A <see cref="System.Int32"/>
	/// </param>
	void drawBuyMenu (int windowID) {
		
		GUILayout.BeginVertical();
		
		GUI.skin = InGameMenuTitleSkin;
		GUILayout.Label("Support Science!");
		
		GUI.skin = AboutMenuSkin;
		
		// Scroll state is kept in a separate object so it survives switching menus.
		buyScrollControll.GetComponent<ScrollControll>().scrollPosition = GUILayout.BeginScrollView(buyScrollControll.GetComponent<ScrollControll>().scrollPosition);
		
		// Copy the old skin to another that is bold
		GUIStyle boldStyle = new GUIStyle(GUI.skin.label);
		boldStyle.font = BoldFont;
		
		GUILayout.Label("This game is a full featured demo. You can buy the game and enjoy the game exactly as you do now. Why would you do such a thing? Here is a list of reasons!");
		GUILayout.Label(string.Empty);
		
		// The alignment is set on the shared skin style, so it is put back after the list.
		TextAnchor arg = GUI.skin.label.alignment;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		
		GUILayout.Label("- Because you like the game, and want to show us your love!");
		GUILayout.Label("- Because you want to contribute, donate, patronize or support us to make more games!");
		GUILayout.Label("- Because it cost much less than a Starbuck coffee, and you want to invite us to one!");
		GUILayout.Label("- Because you will make us smile! It is so easy to make us smile!");
		GUILayout.Label("- Because you like how we kindly ask for money instead of putting a price for the game!");
		GUILayout.Label("- Because there is an achievement for buying the game! Everybody loves achievements!");
		GUILayout.Label(string.Empty);
		GUILayout.Label("Thank you!!", boldStyle);
		
		GUI.skin.label.alignment = arg;
		
		GUILayout.EndScrollView();
		
		if(GUILayout.Button("Buy the game here!")){
			LicManager.Buy();
		}

		
		GUI.skin = BackButtonSkin;
		
		if(GUILayout.Button("Back")){
			// Disabling the controller stops it while this menu is closed; reopening resets it.
			buyScrollControll.GetComponent<ScrollControll>().enabled=false;
			
			menu = "Main";
		}
		
		GUILayout.EndVertical();
		
	}

	/// <summary>
	/// Creates the about menu.
	/// </summary>
	/// <param name="windowID">A <see cref="System.Int32"/></param>
	void drawAboutMenu (int windowID) {
		
		GUILayout.BeginVertical();
		
		GUI.skin = InGameMenuTitleSkin;
		GUILayout.Label("Photon Rush");
		
		GUI.skin = AboutMenuSkin;

		aboutScrollControll.GetComponent<ScrollControll>().scrollPosition = GUILayout.BeginScrollView(aboutScrollControll.GetComponent<ScrollControll>().scrollPosition);

		// Copy the old skin to another that is bold
		GUIStyle boldStyle = new GUIStyle(GUI.skin.label);
		boldStyle.font = BoldFont;

		GUILayout.Label("Version "+GameStatus.version);
		GUILayout.Label(string.Empty);
		GUILayout.Label("Sample Games",boldStyle);
		if (GUILayout.Button ("http://www.samplegames.example")) {
			Application.OpenURL("http://www.samplegames.example");
		}
		if(GUILayout.Button ("@samplegames")){
			Application.OpenURL("http://twitter.com/samplegames");
		}
		if(GUILayout.Button ("play@samplegames.example")){
			Application.OpenURL("mailto:play@samplegames.example");
		}
		GUILayout.Label(string.Empty);
		GUILayout.Label("Game Design and development",boldStyle);
		GUILayout.Label("Alex Doe");
		GUILayout.Label(string.Empty);
		GUILayout.Label("Aditional development and menu music",boldStyle);
		GUILayout.Label("Sam Roe");
		GUILayout.Label(string.Empty);
		GUILayout.Label("In-game music",boldStyle);
		GUILayout.Label("\"The Lost World\"");
		if(GUILayout.Button ("By Chris Poe")){
			Application.OpenURL("https://myspace.com/chrispoe");
		}
		GUILayout.Label(string.Empty);
		GUILayout.Label("Original Icon Image by",boldStyle);
		if(GUILayout.Button ("Jordan Moe")){
			Application.OpenURL("http://www.flickr.com/photos/jordanmoe/");
		}
		GUILayout.Label("Crash sound by",boldStyle);
		if(GUILayout.Button ("Quiet-otter")){
			Application.OpenURL("http://www.freesound.org/people/quiet-otter/");
		}

		GUILayout.EndScrollView();

		GUI.skin = BackButtonSkin;

		if(GUILayout.Button("Back")){
			aboutScrollControll.GetComponent<ScrollControll>().enabled=false;

			menu = "Main";
		}

		GUILayout.EndVertical();

	}

	void drawAchievementsMenu (int windowID) {
		
		GUILayout.BeginVertical();
		
		GUI.skin = InGameMenuTitleSkin;
		GUILayout.Label("Achievements");
		
		GUI.skin = InGameMenuSkin;
		
		achievementScrollControll.GetComponent<ScrollControll>().scrollPosition = GUILayout.BeginScrollView(achievementScrollControll.GetComponent<ScrollControll>().scrollPosition);

		List<Achievement> achlist = AchievementManager.getAchievementList ();

		//List the achieved achievements first
		foreach (Achievement ac in achlist){

			if(ac.achieved){
				drawAchievement(true,ac.title,ac.subtitle);
			}
		}

		//And then the unachieved
		foreach (Achievement ac in achlist){
			
			if(!ac.achieved){
				drawAchievement(false,ac.title,ac.subtitle);
			}
		}


	
		GUILayout.EndScrollView();

		// The rect of the scroll view just closed is passed on as the area the scroll controller
		// reacts to.
		achievementScrollControll.GetComponent<ScrollControll>().scrollArea = GUILayoutUtility.GetLastRect();
		
		GUI.skin = BackButtonSkin;
		
		if(GUILayout.Button("Back")){
			achievementScrollControll.GetComponent<ScrollControll>().enabled = false;

			menu = "Main";
		}
		
		GUILayout.EndVertical();
		
	}


	void drawHelpMenu (int windowID) {

		// Nothing is drawn in the window; help is the scene texture, which Update turns off again.
		helpTexture.gameObject.SetActive (true);

	}

	/// <summary>
	/// Draws the achievement.
	/// </summary>
	/// <param name="achieved">
	/// A <see cref="System.Boolean"/>
	/// </param>
	/// <param name="title">
	/// A <see cref="System.String"/>
	/// </param>
	/// <param name="description">
	/// A <see cref="System.String"/>
	/// </param>
	void drawAchievement(bool achieved,string title, string description){

		GUILayout.BeginHorizontal();

		Texture activeStar;
		if (achieved) {
			activeStar = star;
		} else {
			activeStar = starbw;
		}

		GUILayout.Box (activeStar,AchievementStartLayaout);

		GUILayout.BeginVertical ();

		//Save the previous font and alignment
		TextAnchor prevAlign = GUI.skin.label.alignment;
		// This is the skin's font, not the label's, so it must be restored before the description.
		Font prevFont = GUI.skin.font;

		GUI.skin.font = BoldFont;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUILayout.Label (title);

		//Back to light font
		GUI.skin.font  = prevFont;
		GUILayout.Label (description);

		//Return to original aligment
		GUI.skin.label.alignment = prevAlign;
		GUILayout.EndVertical ();
		GUILayout.EndHorizontal ();

	}

}
