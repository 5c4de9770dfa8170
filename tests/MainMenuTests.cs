/*
 * Plays the MainMenu scene through the host and checks which screen each button and the levelObj
 * pref bring up, the first-run coin grant, the store's way back and quitting. Each screen is
 * compared as the whole Show text.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : EngineTest
{
	/// <summary>
	/// 100 is the coin total the first run grants; each constant is one screen's full Show text.
	/// </summary>
	const string Main = "MainMenu Menu Mainmenu so mainitems coins totalCoinsLabel=\"100\"";
	const string Vehicles = "MainMenu Menu coins vehicles selectionItems totalCoinsLabel=\"100\"";
	const string Levels = "MainMenu Menu Levelselection coins totalCoinsLabel=\"100\"";

	[Fact]
	public void FirstRunGrantsCoinsOnceAndShowsTheMainMenu()
	{
		var host = Play("MainMenu");
		Assert.Equal(Main, host.Show());
		Assert.Equal(1, PlayerPrefs.GetInt("installed"));
		PlayerPrefs.SetInt("totalCash", 40);
		// The label follows totalCash on the next frame, and a second start keeps 40 because
		// installed is already 1.
		host.Run("frame");
		Assert.Contains("totalCoinsLabel=\"40\"", Shown(host));
		Play("MainMenu");
		Assert.Equal(40, PlayerPrefs.GetInt("totalCash"));
	}

	[Fact]
	public void ButtonsSwitchScreensAndWriteLevelObj2()
	{
		var host = Play("MainMenu");
		Assert.Equal(Vehicles, host.Run("playMain"));
		Assert.Equal(2, PlayerPrefs.GetInt("levelObj"));
		Assert.Equal(Main, host.Run("backTruckSel"));
		Assert.Equal("MainMenu Menu Mainmenu Settings totalCoinsLabel=\"100\"", host.Run("settingson"));
		Assert.Equal(Main, host.Run("settingsClose"));
		host.Run("pref levelObj 1");
		Assert.Equal(Levels, host.Run("frame"));
		Assert.Equal(Vehicles, host.Run("backLevelSelection"));
		Assert.Equal(2, PlayerPrefs.GetInt("levelObj"));
	}

	[Fact]
	public void LevelObjForcesItsScreenEveryFrame()
	{
		var host = Play("MainMenu", "pref levelObj 1");
		Assert.Equal(Levels, host.Run("frame"));
		host.Run("playMain");
		Assert.Equal(Vehicles, host.Run("frame"));
		host.Run("pref levelObj 0");
		Assert.Equal(Main, host.Run("frame"));
	}

	[Theory]
	[InlineData("frame", Main)]
	[InlineData("playMain", Vehicles)]
	[InlineData("pref levelObj 1", Levels)]
	public void StoreBackReturnsToTheScreenShownBeforeIt(string setUp, string screen)
	{
		// The frame after the setup lets its screen be shown before Store; StoreBack is expected
		// to return to it.
		var host = Play("MainMenu", setUp, "frame", "Store", "frame");
		Assert.Equal("MainMenu Menu store totalCoinsLabel=\"100\"", host.Show());
		Assert.Equal(screen, host.Run("StoreBack"));
	}

	[Fact]
	public void StoreBackDoesNothingWithNoScreenBeforeIt()
	{
		// With no frame run before Store, StoreBack leaves the store showing.
		var host = Play("MainMenu", "Store");
		Assert.Equal("MainMenu Menu store totalCoinsLabel=\"100\"", host.Run("StoreBack"));
	}

	[Fact]
	public void QuitEndsTheApplicationAndResetsLevelObj()
	{
		var host = Play("MainMenu", "pref levelObj 1", "Quit");
		Assert.True(host.quit);
		Assert.Equal(0, PlayerPrefs.GetInt("levelObj"));
		host = Play("MainMenu", "pref levelObj 1");
		// Leaving the menu for GamePlay is expected to reset levelObj to 0 as well.
		host.Open("GamePlay");
		Assert.Equal(0, PlayerPrefs.GetInt("levelObj"));
		Assert.Equal(Main, Play("GamePlay", "Home", "frame").Show());
	}

	[Fact]
	public void SimpleMenuShowsItsPanelsAndQuits()
	{
		// Wired straight, without the host, so no Start runs; settings is hidden first because new
		// objects start active.
		var menu = Host.Wire(new GameObject("Menu").AddComponent<MenuScript>());
		menu.Play();
		Assert.False(menu.main.activeSelf);
		Assert.True(menu.truckSelect.activeSelf && menu.fact.activeSelf);
		menu.settings.SetActive(false);
		menu.Settings();
		Assert.True(menu.settings.activeSelf);
		bool quit = false;
		Application.quitting += () => quit = true;
		menu.Quit();
		Assert.True(quit);
	}
}
