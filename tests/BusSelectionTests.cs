/*
 * Drives the bus-selection screen built by Scenes.BusSelection. Presses are calls of the screen's
 * public methods, with frames run by Program.Run between them. Each test then reads PlayerPrefs,
 * the labels and the buses row, where bus n shown means x = -155 × (n − 1).
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The bus-selection screen as example/ loads it; presses are calls of the screen's public methods.
public class BusSelectionTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, but PlayerPrefs and Billing.paid are static, so
	/// each test clears them first.
	/// </summary>
	public BusSelectionTests()
	{
		PlayerPrefs.DeleteAll();
		Billing.paid = false;
	}

	/// <summary>
	/// Unlock flags Bus1 to Bus5, with 0 where a key is missing.
	/// </summary>
	static int[] Unlocked()
	{
		return Enumerable.Range(1, 5).Select(i => PlayerPrefs.GetInt("Bus" + i)).ToArray();
	}

	[Fact]
	public void OpeningShowsTheXPUnlocksWhatItReachesAndTheSavedBus()
	{
		PlayerPrefs.SetInt("XP", 1200);
		PlayerPrefs.SetInt("Selected Bus", 3);
		BusSelectionScript screen = Scenes.BusSelection();
		Program.Run(1f);
		Assert.Equal("1,200", screen.XPText.text);
		Assert.Equal(new[] { 1, 1, 1, 0, 0 }, Unlocked());
		// Selected Bus 3 gives -155 × 2 = -310.
		Assert.Equal(-310f, screen.buses.transform.position.x, 2);
		Assert.False(screen.lockedImg.activeSelf);
		Assert.True(screen.leftButton.activeSelf);

		PlayerPrefs.SetInt("Selected Bus", 1);
		Assert.False(Scenes.BusSelection().leftButton.activeSelf);
	}

	[Fact]
	public void BrowsingMovesOneBusAPressAndSavesOnlyUnlockedBuses()
	{
		PlayerPrefs.SetInt("XP", 1000);
		BusSelectionScript screen = Scenes.BusSelection();
		Program.Run(1f);
		screen.RightNavButton_OnClick();
		Program.Run(0.4f);
		// The row is halfway, at -77.5, 0.4 s into a move of one bus. The second press, made
		// mid-move, adds nothing, so the row stops at -155 and bus 2 is saved.
		Assert.Equal(-77.5f, screen.buses.transform.position.x, 1);
		screen.RightNavButton_OnClick();
		Program.Run(0.5f);
		Assert.Equal(-155f, screen.buses.transform.position.x, 2);
		Assert.Equal(2, PlayerPrefs.GetInt("Selected Bus"));

		screen.RightNavButton_OnClick();
		Program.Run(1f);
		screen.RightNavButton_OnClick();
		Program.Run(1f);
		Assert.True(screen.lockedImg.activeSelf);
		Assert.Equal("You need 2,000XP to unlock this Bus", screen.costText.text);
		// Bus 4 stays locked at 1,000 XP against its 2,000, and the saved choice stays at 3.
		Assert.Equal(3, PlayerPrefs.GetInt("Selected Bus"));

		screen.RightNavButton_OnClick();
		Program.Run(1f);
		Assert.False(screen.rightButton.activeSelf);
		for (int i = 0; i < 4; i++) {
			screen.LeftNavButton_OnClick();
			Program.Run(1f);
		}
		Assert.False(screen.leftButton.activeSelf);
		Assert.True(screen.rightButton.activeSelf);
		Assert.False(screen.lockedImg.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Selected Bus"));
	}

	[Fact]
	public void WatchingAVideoAdds100XP()
	{
		PlayerPrefs.SetInt("XP", 50);
		BusSelectionScript screen = Scenes.BusSelection();
		Program.Run(0.1f);
		screen.WatchAdButtonClick();
		Assert.Equal(150, PlayerPrefs.GetInt("XP"));
		Assert.Equal("150", screen.XPText.text);
	}

	[Fact]
	public void UnlockAllUnlocksEveryBusOnlyWhenPaid()
	{
		BusSelectionScript screen = Scenes.BusSelection();
		Program.Run(1f);
		screen.RightNavButton_OnClick();
		Program.Run(1f);
		screen.UnlockAllBusClick();
		// Billing.paid is false, so Purchase only logs and nothing unlocks.
		Assert.Equal(new[] { 1, 0, 0, 0, 0 }, Unlocked());
		Assert.True(screen.lockedImg.activeSelf);

		Billing.paid = true;
		screen.UnlockAllBusClick();
		Assert.Equal(new[] { 1, 1, 1, 1, 1 }, Unlocked());
		Assert.False(screen.lockedImg.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("Selected Bus"));
	}

	[Fact]
	public void BackLoadsTheMainMenu()
	{
		PlayerPrefs.SetInt("ChartBoastPart", 1);
		Scenes.BusSelection().BackButtonClick();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// The default of -1 tells a key set to 0 apart from a missing one.
		Assert.Equal(0, PlayerPrefs.GetInt("ChartBoastPart", -1));
	}
}
