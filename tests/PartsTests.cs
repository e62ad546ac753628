/*
 * Checks smaller parts on their own: how two InputData values combine, how ScrollControll drags on
 * the achievements menu, and which achievements pass at and below their thresholds.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class PartsTests : GameTest {

	[Fact]
	public void InputsCombineFieldByFieldWithOr () {
		InputData both = new InputData (true, false, false) + new InputData (false, true, false);
		Assert.Equal (new[] { true, true, false }, new[] { both.light, both.up, both.down });
	}

	[Fact]
	public void ScrollControllDragsVerticallyInsideItsAreaOnlyWhenEnabled () {
		Load ("StartMenu");
		Host.Click ("Achievements");
		Host.Frame ();
		ScrollControll scroll = Get<ScrollControll> ("ScrollControll(Clone)");
		Assert.False (scroll.enabled);
		// The touch is at the centre of the default 1280 by 720 screen; while disabled, the drag
		// moves nothing.
		TouchAt (640, 360, TouchPhase.Moved, 3);
		Assert.Equal (0, scroll.scrollPosition.y);
		// The area is the menu's window, 1024 by 576 at 128, 72.
		scroll.enabled = true;
		TouchAt (640, 360, TouchPhase.Moved, 3);
		Assert.Equal (15, scroll.scrollPosition.y);
		// At x=100 the touch lies left of the area's edge at 128, and the Began touch below does
		// not drag, so both leave the position at 15.
		TouchAt (100, 360, TouchPhase.Moved, 3);
		TouchAt (640, 360, TouchPhase.Began, 3);
		Assert.Equal (15, scroll.scrollPosition.y);
	}

	[Fact]
	public void EachAchievementIsEarnedFromItsThresholdAndStaysEarned () {
		Application.platform = RuntimePlatform.Android;
		AchievementManager manager = new GameObject ("Manager").AddComponent<AchievementManager> ();
		// None of these values passes; the set below reaches all nine thresholds named in the next
		// assertion.
		manager.position = 499;
		manager.energyPowerUpPicked = 19;
		manager.energy = 100;
		PlayerPrefs.SetInt ("Overall records", 4);
		PlayerPrefs.SetInt ("Overall runs", 9);
		Assert.DoesNotContain (AchievementManager.getAchievementList (), a => a.check (manager));
		manager.position = 1500;
		manager.energyPowerUpPicked = 20;
		manager.energy = 1000;
		PlayerPrefs.SetInt ("Overall records", 5);
		PlayerPrefs.SetInt ("Overall runs", 500);
		Assert.Equal (new[] { "Runner", "Sprinter", "Speed of light", "Power hungry", "Record breaker", "Fully charged", "Getting started", "Regular", "Addict" },
			AchievementManager.getAchievementList ().Where (a => a.check (manager)).Select (a => a.title));
		manager.energy = 99;
		manager.isPlaying = false;
		// At energy 99, Running on empty still fails while isPlaying is false.
		Assert.DoesNotContain (AchievementManager.getAchievementList (), a => a.title == "Running on empty" && a.check (manager));
		manager.isPlaying = true;
		StoreInventory.GiveItem (PRStoreAssets.BUY_GAME_ITEM_ID, 1);
		try {
			Assert.Equal (new[] { "Running on empty", "Supporter" }, AchievementManager.getAchievementList ().Where (a => !a.achieved && a.check (manager)).Select (a => a.title));
		} finally {
			// Taking the item back in finally keeps later tests from starting with it, even when
			// the assertion fails.
			StoreInventory.GiveItem (PRStoreAssets.BUY_GAME_ITEM_ID, -1);
		}
		// Each achievement passed a check above, and all of them stay marked after energy has
		// dropped to 99.
		Assert.All (AchievementManager.getAchievementList (), a => Assert.True (a.achieved));
	}
}
