/*
 * Shows one result panel chosen by the saved "result" value: 1 shows the complete panel and adds
 * the level's coin reward to the stored total, 0 shows the fail panel, and 2 shows the
 * opponent-won panel. Start records that choice in settingstate, so that Settingsclose can show
 * the same panel again after SettingsOn hides it. Next, Reload and Home load other scenes.
 */
using DG.Tweening;
using UnityEngine;

public class ResultScript : MonoBehaviour
{
	public GameObject levelComplete;

	public GameObject levelFail;

	public GameObject settings;

	public GameObject opponentwon;

	public GameObject store;

	public GameObject level_bg;

	public GameObject so;

	public UILabel timeLabel;

	public UILabel coinsLabel;

	public UILabel totalcoinsLabel;

	public UILabel levelLabel;

	public int[] coins;

	public int cash;

	private int settingstate;

	private int storestate;

	private void Start()
	{
		this.level_bg.SetActive(true);
		this.so.SetActive(true);
		this.settings.SetActive(false);
		this.store.SetActive(false);
		this.levelComplete.SetActive(false);
		this.levelFail.SetActive(false);
		this.opponentwon.SetActive(false);
		// levelno is a zero-based index into coins and must be below its length.
		this.cash = this.coins[PlayerPrefs.GetInt("levelno")];
		this.coinsLabel.text = string.Empty + this.cash;
		if (PlayerPrefs.GetInt("result") == 1)
		{
			// Each branch resets "result" to 0, so if this scene loads again without a new result,
			// it shows the fail panel.
			PlayerPrefs.SetInt("result", 0);
			this.levelComplete.SetActive(true);
			this.so.SetActive(true);
			this.levelFail.SetActive(false);
			this.opponentwon.SetActive(false);
			this.settings.SetActive(false);
			this.store.SetActive(false);
			this.level_bg.SetActive(true);
			this.cash = this.coins[PlayerPrefs.GetInt("levelno")];
			// Adds the level's reward to the saved total. For example, coins[levelno] = 50 and
			// totalCash = 200 store 250.
			PlayerPrefs.SetInt("totalCash", this.cash + PlayerPrefs.GetInt("totalCash"));
			this.coinsLabel.text = string.Empty + this.cash;
			// levelno is zero-based, so levelno 2 displays as level 3.
			this.levelLabel.text = (PlayerPrefs.GetInt("levelno") + 1).ToString();
			// The minutes and seconds are read as stored strings and joined with " : ".
			this.timeLabel.text = string.Empty + PlayerPrefs.GetString("min") + " : " + PlayerPrefs.GetString("sec");
			this.settingstate = 1;
			this.storestate = 1;
		}
		else if (PlayerPrefs.GetInt("result") == 0)
		{
			PlayerPrefs.SetInt("result", 0);
			this.levelFail.SetActive(true);
			this.levelComplete.SetActive(false);
			this.opponentwon.SetActive(false);
			this.settings.SetActive(false);
			this.store.SetActive(false);
			this.level_bg.SetActive(true);
			this.so.SetActive(true);
			this.levelLabel.text = (PlayerPrefs.GetInt("levelno") + 1).ToString();
			this.settingstate = 2;
			this.storestate = 2;
		}
		else if (PlayerPrefs.GetInt("result") == 2)
		{
			PlayerPrefs.SetInt("result", 0);
			this.levelFail.SetActive(false);
			this.levelComplete.SetActive(false);
			this.opponentwon.SetActive(true);
			this.settings.SetActive(false);
			this.store.SetActive(false);
			this.level_bg.SetActive(true);
			this.so.SetActive(true);
			PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash"));
			this.levelLabel.text = (PlayerPrefs.GetInt("levelno") + 1).ToString();
			this.settingstate = 3;
			this.storestate = 3;
		}
		// Runs for every outcome, after any credit, so the label shows the updated total.
		this.totalcoinsLabel.text = string.Empty + PlayerPrefs.GetInt("totalCash");
	}

	public void Update()
	{
	}

	public void Next()
	{
		PlayerPrefs.SetInt("levelObj", 1);
		Application.LoadLevel("MainMenu");
	}

	public void Reload()
	{
		Application.LoadLevel("GamePlay");
	}

	public void Home()
	{
		Application.LoadLevel("MainMenu");
	}

	public void SettingsOn()
	{
		this.level_bg.SetActive(true);
		this.settings.SetActive(true);
		this.so.SetActive(false);
		this.levelComplete.SetActive(false);
		this.opponentwon.SetActive(false);
		this.levelFail.SetActive(false);
		this.store.SetActive(false);
	}

	public void Settingsclose()
	{
		// settingstate stays 0 when "result" was not 0, 1 or 2, and then none of these branches
		// runs, which leaves the settings panel open.
		if (this.settingstate == 1)
		{
			this.level_bg.SetActive(true);
			this.settings.SetActive(false);
			this.levelComplete.SetActive(true);
			this.opponentwon.SetActive(false);
			this.levelFail.SetActive(false);
			this.store.SetActive(false);
			this.so.SetActive(true);
		}
		if (this.settingstate == 2)
		{
			this.level_bg.SetActive(true);
			this.so.SetActive(true);
			this.settings.SetActive(false);
			this.levelComplete.SetActive(false);
			this.opponentwon.SetActive(false);
			this.levelFail.SetActive(true);
			this.store.SetActive(false);
		}
		if (this.settingstate == 3)
		{
			this.level_bg.SetActive(true);
			this.so.SetActive(true);
			this.settings.SetActive(false);
			this.levelComplete.SetActive(false);
			this.levelFail.SetActive(false);
			this.opponentwon.SetActive(true);
			this.store.SetActive(false);
		}
	}

	public void Store()
	{
		// Unlike SettingsOn, this also hides level_bg, leaving only the store visible.
		this.level_bg.SetActive(false);
		this.so.SetActive(false);
		this.settings.SetActive(false);
		this.levelComplete.SetActive(false);
		this.levelFail.SetActive(false);
		this.opponentwon.SetActive(false);
		this.store.SetActive(true);
	}

	public void OnApplicationQuit()
	{
		// Clears the flag that Next sets, so the flag does not carry over after the application
		// quits.
		PlayerPrefs.SetInt("levelObj", 0);
	}
}
