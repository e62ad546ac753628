/*
 * Drives the StartMenu scene on desktop, Android and MetroPlayerX86 platforms. Each test loads the
 * scene, clicks entries by their label, presses keys or touches, then checks Lines (),
 * PlayerPrefs, the quality level, the host's quit flag and Soomla store state. Clickable entries
 * appear in Lines () wrapped in square brackets. The licence test changes the BuyGameID balance
 * and an event handler, then undoes both in finally.
 */
using System;
using System.IO;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StartMenuTests : GameTest {

	[Fact]
	public void DesktopMainMenuShowsTheBestScoreAndStartsTheGame () {
		PlayerPrefs.SetInt ("Top Score", 42);
		Load ("StartMenu");
		// Desktop lists six lines, ending with Best Score read from the Top Score pref.
		Assert.Equal (new[] { "Photon Rush", "[Start Game]", "[Achievements]", "[About]", "[Exit]", "Best Score: 42" }, Lines ().Take (6));
		Assert.True (Host.Click ("Start Game"));
		Host.Frame ();
		Assert.NotNull (GameObject.Find ("Player"));
	}

	[Fact]
	public void MobileMainMenuAddsHelpSupportAndOptionsAndExitQuits () {
		Load ("StartMenu", RuntimePlatform.Android);
		// Android adds How to play, Support Science! and Options, and its Exit sets Host.quit.
		Assert.Equal (new[] { "Photon Rush", "[Start Game]", "[How to play]", "[Achievements]", "[Support Science!]", "[Options]", "[About]", "[Exit]" }, Lines ().Take (8));
		Host.Click ("Exit");
		Assert.True (Host.quit);
	}

	[Fact]
	public void OptionTogglesAreWrittenAtOnceAndMuteTheMusic () {
		Load ("StartMenu", RuntimePlatform.Android);
		Host.Click ("Options");
		Host.Click ("Play music and sounds");
		// The toggle is saved at once, without Back, and mutes MenuIntro.
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundsOn", 1));
		Assert.True (Get<AudioSource> ("MenuIntro").mute);
		Host.Click ("Show control hints");
		Host.Frame ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Controller aid", 1));
		Assert.Contains ("[ ] Play music and sounds", Lines ());
	}

	[Fact]
	public void TabletQualityIsAppliedAndSavedOnBack () {
		// Starting at level 3, Fastest changes nothing until Back, which applies 0 and saves it as
		// QualitySetting.
		QualitySettings.SetQualityLevel (3);
		Load ("StartMenu", RuntimePlatform.MetroPlayerX86);
		Host.Click ("Options");
		Host.Click ("Fastest");
		Assert.Equal (3, QualitySettings.GetQualityLevel ());
		Host.Click ("Back");
		Assert.Equal (0, QualitySettings.GetQualityLevel ());
		Assert.Equal (0, PlayerPrefs.GetInt ("QualitySetting", -1));
	}

	[Fact]
	public void AboutShowsTheVersionAndOpensLinks () {
		Load ("StartMenu");
		Host.Click ("About");
		// Console.Out is captured to see the link being opened, and restored in finally even if
		// the click throws.
		StringWriter output = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (output);
		try {
			Host.Click ("@samplegames");
		} finally {
			Console.SetOut (console);
		}
		Assert.Contains ("Version 1.4.0", Lines ());
		Assert.Equal ("Opening http://twitter.com/samplegames", output.ToString ().Trim ());
		Host.Click ("Back");
		Host.Frame ();
		Assert.Contains ("[Start Game]", Lines ());
	}

	[Fact]
	public void AchievementsMenuListsEarnedOnesFirstWithTheStar () {
		PlayerPrefs.SetInt ("Achievement1000", 1);
		Load ("StartMenu");
		Host.Click ("Achievements");
		Host.Frame ();
		// With only Achievement1000 earned, Sprinter comes first under star and the unearned
		// Runner follows under starbw.
		Assert.Equal (new[] { "Achievements", "star", "Sprinter", "Run 1000 in one run", "starbw", "Runner" }, Lines ().Take (6));
	}

	[Fact]
	public void HelpShowsItsTextUntilANewTouch () {
		Load ("StartMenu", RuntimePlatform.Android);
		Host.Click ("How to play");
		Host.Frame ();
		GameObject help = GameObject.Find ("Help");
		// The expected font size is 1280 / 30, which is 42 in integer division. The Android text
		// lacks the tablet line.
		Assert.Equal (1280 / 30, help.GetComponent<GUIText> ().fontSize);
		Assert.StartsWith ("Help: Space", Lines () [0]);
		Assert.DoesNotContain ("Touch the screen", Lines () [0]);
		// A touch hides help and brings the main menu back after a frame.
		TouchAt (10, 10);
		Assert.False (help.activeInHierarchy);
		Host.Frame ();
		Assert.Contains ("[Start Game]", Lines ());
	}

	[Fact]
	public void HelpOnTabletsAppendsTheTabletText () {
		Load ("StartMenu", RuntimePlatform.MetroPlayerX86);
		Host.Click ("How to play");
		Host.Frame ();
		Assert.EndsWith ("Touch the screen to go back.", Get<GUIText> ("Help").text);
	}

	[Fact]
	public void BuyingAsksTheStoreWhoseMarketNeverCompletes () {
		Load ("StartMenu", RuntimePlatform.Android);
		Host.Click ("Support Science!");
		// The buy click logs the product id to standard error. After 200 frames the balance is
		// still 0 and the licence is still demo.
		StringWriter errors = new StringWriter ();
		TextWriter console = Console.Error;
		Console.SetError (errors);
		try {
			Assert.True (Host.Click ("Buy the game here!"));
		} finally {
			Console.SetError (console);
		}
		Assert.Contains ("buy_game_productid", errors.ToString ());
		Host.Frames (200);
		Assert.Equal (0, StoreInventory.GetItemBalance ("BuyGameID"));
		Assert.True (Get<LicenceManager> ("LicenceManager").IsDemo ());
	}

	[Fact]
	public void LicenceIsDemoOnMobileUntilThePurchaseShowsUp () {
		// initialized counts OnSoomlaStoreInitialized raises, and two Android loads may raise it
		// at most once.
		int initialized = 0;
		Action count = () => initialized++;
		StoreEvents.OnSoomlaStoreInitialized += count;
		try {
			// At 0 balance, desktop is not demo while Android is. Once the balance is 1, Android
			// stops being demo within 2*60+2 frames and drops the Support entry.
			StoreInventory.GiveItem ("BuyGameID", 0);
			Load ("StartMenu");
			Assert.False (Get<LicenceManager> ("LicenceManager").IsDemo ());
			Load ("StartMenu", RuntimePlatform.Android);
			Load ("StartMenu", RuntimePlatform.Android);
			Assert.True (initialized <= 1);
			LicenceManager licence = Get<LicenceManager> ("LicenceManager");
			Assert.True (licence.IsDemo ());
			StoreInventory.GiveItem ("BuyGameID", 1);
			Host.Frames (2 * 60 + 2);
			Assert.False (licence.IsDemo ());
			Assert.DoesNotContain ("[Support Science!]", Lines ());
		} finally {
			// Subtracting the current balance brings BuyGameID back to 0.
			StoreInventory.GiveItem ("BuyGameID", -StoreInventory.GetItemBalance ("BuyGameID"));
			StoreEvents.OnSoomlaStoreInitialized -= count;
		}
	}

	[Fact]
	public void EscapeGoesBackToMainAndQuitsFromThere () {
		Load ("StartMenu", RuntimePlatform.Android);
		Host.Click ("How to play");
		Host.Frame ();
		GameObject help = GameObject.Find ("Help");
		// From help, Escape returns to Main without quitting, and a second Escape at Main quits.
		Press (KeyCode.Escape);
		Assert.False (help.activeInHierarchy);
		Assert.Equal ("Main", Get<StartMenuGuiManager> ("Menu").menu);
		Assert.False (Host.quit);
		Press (KeyCode.Escape);
		Assert.True (Host.quit);
	}

	[Fact]
	public void MenuMusicPlaysTheIntroThenTheLoopUnlessSoundIsOff () {
		Load ("StartMenu");
		AudioSource intro = Get<AudioSource> ("MenuIntro"), loop = Get<AudioSource> ("MenuLoop");
		Assert.True (intro.isPlaying);
		Assert.False (loop.isPlaying);
		// After 8*60+2 frames the intro has stopped and the loop is playing.
		Host.Frames (8 * 60 + 2);
		Assert.False (intro.isPlaying);
		Assert.True (loop.isPlaying);
		PlayerPrefs.SetInt ("SoundsOn", 0);
		Load ("StartMenu");
		// With SoundsOn at 0, no line starting with audio is listed.
		Assert.DoesNotContain (Lines (), line => line.StartsWith ("audio"));
	}

	[Fact]
	public void PhotonRotatesAndDebugTextsCountTouches () {
		Load ("StartMenu");
		Transform photon = GameObject.Find ("Photon").transform;
		float y = photon.eulerAngles.y;
		Host.Frames (60);
		// Photon turns 90 degrees about y in 60 frames, to 2 decimals.
		Assert.Equal (y + 90, photon.eulerAngles.y, 2);
		TouchAt (10, 10);
		// One touch raises both debug counters to 1.
		Assert.Contains ("Chivatex: input: 1", Lines ());
		Assert.Contains ("Fingers: Fingers 1", Lines ());
	}
}
