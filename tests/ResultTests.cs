/*
 * Checks the two result screens: LevelWin through the host's ResultScene, and ResultScript built
 * by hand, whose loads are read from Application.loadedLevelName because no host opens them.
 * Coins, totals and labels come from prefs set beforehand.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultTests : EngineTest
{
	[Fact]
	public void ResultShowsTheCoinsAndItsButtonsLoadTheGame()
	{
		PlayerPrefs.SetInt("coins", 60);
		PlayerPrefs.SetInt("levelno", 2);
		PlayerPrefs.SetInt("totalCash", 100);
		var host = Play("ResultScene");
		// 100 plus the 60 coins won gives 160.
		Assert.Equal("ResultScene LevelWin coinText=\"60\" totalText=\"160\" win", host.Show());
		host.Run("Next");
		// Next sets pref "2" to 1 and levelno to 3, which opens Level4.
		Assert.Equal(("GamePlay", 1, 3), (host.scene, PlayerPrefs.GetInt("2"), PlayerPrefs.GetInt("levelno")));
		Assert.Contains("Level4", Shown(host));
		PlayerPrefs.SetInt("state", 1);
		// With state 1 the result is a fail: no coins, and totalCash stays 160.
		host.Open("ResultScene");
		Assert.Equal("ResultScene LevelWin coinText=\"0\" totalText=\"160\" fail", host.Show());
		Assert.Equal(160, PlayerPrefs.GetInt("totalCash"));
		Assert.Equal("GamePlay", Play("ResultScene", "Reload").scene);
		Assert.Equal("MainMenu", Play("ResultScene", "Home").scene);
		// levelno 29 is the last of the 30 levels, and Next still opens Level30.
		Assert.Contains("Level30", Shown(Play("ResultScene", "pref levelno 29", "Next")));
	}

	/// <summary>
	/// Wire runs no Start, so Start is sent by hand once coins is set.
	/// </summary>
	static ResultScript Result(int result)
	{
		PlayerPrefs.SetInt("result", result);
		var script = Host.Wire(new GameObject("Result").AddComponent<ResultScript>());
		script.coins = new[] { 10, 20, 30 };
		script.gameObject.SendMessage("Start");
		return script;
	}

	[Fact]
	public void RaceWinAddsItsCoinsOnceAndNextOpensLevelSelection()
	{
		PlayerPrefs.SetInt("totalCash", 100);
		PlayerPrefs.SetInt("levelno", 1);
		PlayerPrefs.SetString("min", "2");
		PlayerPrefs.SetString("sec", "05");
		// With coins {10, 20, 30} and levelno 1, 20 is expected, so 100 becomes 120 and the level
		// label shows 2; a second Start adds nothing.
		var result = Result(1);
		Assert.Equal(120, PlayerPrefs.GetInt("totalCash"));
		Assert.Equal(("120", "20", "2", "2 : 05"), (result.totalcoinsLabel.text, result.coinsLabel.text, result.levelLabel.text, result.timeLabel.text));
		result.gameObject.SendMessage("Start");
		Assert.Equal(120, PlayerPrefs.GetInt("totalCash"));
		result.Store();
		Assert.Equal(new[] { "Result", "store" }, Panels());
		result.Next();
		Assert.Equal(("MainMenu", 1), (Application.loadedLevelName, PlayerPrefs.GetInt("levelObj")));
		result.Reload();
		Assert.Equal("GamePlay", Application.loadedLevelName);
		result.Home();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		result.OnApplicationQuit();
		Assert.Equal(0, PlayerPrefs.GetInt("levelObj"));
	}

	/// <summary>
	/// Panels are the active objects that carry no UILabel.
	/// </summary>
	static string[] Panels() => GameObject.live.Where(go => go.activeSelf && go.GetComponent<UILabel>() == null).Select(go => go.name).ToArray();

	[Theory]
	[InlineData(0, "levelFail")]
	[InlineData(1, "levelComplete")]
	[InlineData(2, "opponentwon")]
	public void EachResultShowsItsPanelAndClosingSettingsBringsItBack(int result, string panel)
	{
		var script = Result(result);
		var shown = new[] { "Result", panel, "level_bg", "so" };
		// Sorted because the list follows creation order.
		Assert.Equal(shown.OrderBy(name => name), Panels().OrderBy(name => name));
		script.SettingsOn();
		Assert.Equal(new[] { "Result", "settings", "level_bg" }.OrderBy(name => name), Panels().OrderBy(name => name));
		script.Settingsclose();
		Assert.Equal(shown.OrderBy(name => name), Panels().OrderBy(name => name));
	}
}
