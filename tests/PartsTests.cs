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
		TouchAt (640, 360, TouchPhase.Moved, 3);
		Assert.Equal (0, scroll.scrollPosition.y);
		// The area is the menu's window, 1024 by 576 at 128, 72.
		scroll.enabled = true;
		TouchAt (640, 360, TouchPhase.Moved, 3);
		Assert.Equal (15, scroll.scrollPosition.y);
		TouchAt (100, 360, TouchPhase.Moved, 3);
		TouchAt (640, 360, TouchPhase.Began, 3);
		Assert.Equal (15, scroll.scrollPosition.y);
	}
}
