/*
 * Plays the GamePlay scene through the host and checks, mostly through Show's text and
 * PlayerPrefs, how flips, the timer, a crash, pausing and the ramps change or end a level.
 * Commands run after every Start, so a test that sets levelno with pref sends Reload to make a new
 * scene read it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests : EngineTest
{
	/// <summary>
	/// Counts the flips through the host, then runs one frame so the scripts' Update sees the new
	/// counts.
	/// </summary>
	static Host Flips(Host host, int back, int front)
	{
		for (int i = 0; i < back; i++) host.Run("backflip");
		for (int i = 0; i < front; i++) host.Run("frontflip");
		host.Run("frame");
		return host;
	}

	[Fact]
	public void OnlyTheLevelAtLevelnoStartsAndTheCrashLabelIsHidden()
	{
		// levels[4] is the object named Level5, since the host numbers levels from 1; the crash
		// label is missing because Show skips disabled labels.
		var host = Play("GamePlay", "pref levelno 4", "Reload");
		Assert.Equal("GamePlay LevelTrue Level5 BackF=\"\" FrontF=\"\" truck@0 Body Ramp RampOff Timer LevelUnlock Ingame", host.Show());
	}

	[Fact]
	public void LevelLockNoMirrorsLevelno()
	{
		Play("GamePlay", "pref levelno 3", "frame");
		Assert.Equal(3, PlayerPrefs.GetInt("levelLockNo"));
	}

	[Fact]
	public void SixBackAndSixFrontFlipsWinTheLevel()
	{
		// 7 back and 5 front is one front flip short, so state stays 1; the controller is fetched
		// now because loading ResultScene destroys the truck.
		var host = Flips(Play("GamePlay"), 7, 5);
		Assert.Contains("BackF=\"BackFlips:7\"", Shown(host));
		Assert.Contains("FrontF=\"FrontFlips:5\"", Shown(host));
		Assert.Equal(1, PlayerPrefs.GetInt("state"));
		var controller = GameObject.FindWithTag("truck").GetComponent<Motorcycle_Controller>();
		Flips(host, 0, 1);
		Assert.False(controller.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("state"));
		Assert.Equal("ResultScene LevelWin coinText=\"60\" totalText=\"60\" win", host.Show());
	}

	[Fact]
	public void TimedLevelFailsWhenTheTimeRunsOut()
	{
		// levelno 27 picks Level28, a timed level: 2990 frames of 0.02 s use about 59.8 of its 60
		// s, so the next 20 frames run the clock out and the frame loop stops at the load.
		var host = Play("GamePlay", "pref levelno 27", "Reload", "frame 2990");
		Assert.Equal("GamePlay", host.scene);
		host.Run("frame 20");
		Assert.Equal("ResultScene LevelWin coinText=\"0\" totalText=\"0\" fail", host.Show());
	}

	[Fact]
	public void TimedGoalCountsOnlyWhileTimeIsLeft()
	{
		var host = Play("GamePlay", "pref levelno 28", "Reload");
		// 0.03 s outlasts one 0.02 s frame, so the flips still count; after Reload, Open has built
		// a fresh Timer at 60, hence the second set.
		TimerScript.timer.timeLeft = 0.03f;
		Flips(host, 6, 6);
		Assert.Contains("win", Shown(host));
		host.Run("Reload");
		TimerScript.timer.timeLeft = 0;
		Flips(host, 6, 6);
		Assert.Contains("fail", Shown(host));
	}

	[Fact]
	public void TimerIsIdleOnOtherLevelsAndStoppedWhilePaused()
	{
		Play("GamePlay", "pref levelno 26", "Reload", "frame 10");
		Assert.Equal(60, TimerScript.timer.timeLeft);
		Play("GamePlay", "pref levelno 29", "Reload", "Pause", "frame 10");
		Assert.Equal(60, TimerScript.timer.timeLeft);
	}

	[Fact]
	public void CrashStopsTheGoalUntilTheNextLevel()
	{
		var host = Play("GamePlay", "frame", "trigger Body");
		Assert.Contains("crash=\"\"", Shown(host));
		Assert.True(LevelTrue.levelTrue.crashed);
		Flips(host, 6, 6);
		Assert.Equal("GamePlay", host.scene);
		host.Run("Reload");
		Assert.False(LevelTrue.levelTrue.crashed || BodyTrigger.status);
		Assert.DoesNotContain("crash=\"\"", Shown(host));
	}

	[Fact]
	public void PauseFreezesTimeAndEachWayOutRunsIt()
	{
		var host = Play("GamePlay", "Pause");
		// Wire made the paused object after Ingame, so it lists last; timeScale is static, so each
		// way out must set it back to 1.
		Assert.Equal((0f, "Ingame paused"), (Time.timeScale, string.Join(" ", Shown(host).TakeLast(2))));
		host.Run("PauseClose");
		Assert.Equal((1f, "Ingame"), (Time.timeScale, Shown(host).Last()));
		Assert.Equal((1f, "MainMenu"), (Time.timeScale, Play("GamePlay", "Pause", "Home").scene));
		Assert.Equal((1f, "GamePlay"), (Time.timeScale, Play("GamePlay", "Pause", "Reload").scene));
	}

	[Fact]
	public void RampTurnsTheTruckAStepAndTheSixthEndsUpright()
	{
		var host = Play("GamePlay");
		Assert.Contains("truck@1", host.Run("trigger Ramp").Split(' '));
		for (int i = 2; i <= 5; i++) host.Run("trigger Ramp");
		Assert.DoesNotContain("truck@0", Shown(host));
		Assert.Contains("truck@0", host.Run("trigger Ramp").Split(' '));
	}

	[Fact]
	public void RampEndLatchesAndThenSetsATiltedTruckUpright()
	{
		var host = Play("GamePlay");
		var truck = GameObject.FindWithTag("truck").transform;
		// 20 degrees is left alone until RampOff fires; after it, 10 and 355 (-5 wrapped by
		// Transform) survive a frame, but 20 is set upright.
		truck.eulerAngles = new Vector3(20, 0, 0);
		host.Run("frame");
		Assert.Contains("truck@20", Shown(host));
		host.Run("trigger RampOff");
		truck.eulerAngles = new Vector3(10, 0, 0);
		Assert.Contains("truck@10", host.Run("frame").Split(' '));
		truck.eulerAngles = new Vector3(-5, 0, 0);
		Assert.Contains("truck@355", host.Run("frame").Split(' '));
		truck.eulerAngles = new Vector3(20, 0, 0);
		Assert.Contains("truck@0", host.Run("frame").Split(' '));
	}
}
