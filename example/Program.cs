// The console host: it plays the engine's part for the scripts in src/ and no more. It builds the
// scenes that the scripts load by name, runs their Start and Update, and passes on buttons and triggers.
using System;
using System.Linq;
using UnityEngine;

public class Host
{
	public string scene;
	public bool quit;

	public static void Main(string[] args)
	{
		var host = new Host(args.Length > 0 ? args[0] : "MainMenu");
		Console.WriteLine(host.Show());
		for (string line; !host.quit && (line = Console.ReadLine()) != null;)
		{
			try { Console.WriteLine(host.Run(line)); }
			catch (Exception e) { Console.WriteLine((e.InnerException ?? e).Message); }
		}
		if (!host.quit) Application.Quit();
	}

	public Host(string first)
	{
		Application.quitting += () => quit = true;
		Open(first);
	}

	/// <summary>Destroys the scene that is open and builds the one named, then starts each object still active.</summary>
	public void Open(string name)
	{
		foreach (var go in GameObject.live.ToArray()) GameObject.Destroy(go);
		Application.loadedLevelName = scene = name;
		Application.isLoadingLevel = false;
		if (name == "MainMenu")
		{
			Wire(new GameObject("Menu").AddComponent<MainmenuScript>());
		}
		else if (name == "GamePlay")
		{
			var levelTrue = new GameObject("LevelTrue").AddComponent<LevelTrue>();
			levelTrue.levels = Enumerable.Range(1, 30).Select(n =>
			{
				var level = new GameObject("Level" + n);
				level.AddComponent<FlipCountScript>().levelnum = n;
				return level;
			}).ToArray();
			Wire(levelTrue);
			new GameObject("BackF").AddComponent<UILabel>();
			new GameObject("FrontF").AddComponent<UILabel>();
			new GameObject("truck") { tag = "truck" }.AddComponent<Motorcycle_Controller>();
			new GameObject("Body").AddComponent<BodyTrigger>();
			new GameObject("Ramp").AddComponent<RotateScript>();
			new GameObject("RampOff").AddComponent<RotateOffScript>();
			new GameObject("Timer").AddComponent<TimerScript>().timeLeft = 60;
			new GameObject("LevelUnlock").AddComponent<LevelUnlockScript>();
			Wire(new GameObject("Ingame").AddComponent<IngameScript>());
		}
		else if (name == "ResultScene")
		{
			var result = Wire(new GameObject("LevelWin").AddComponent<LevelWinScript>());
			result.win.SetActive(false);
			result.fail.SetActive(false);
		}
		foreach (var go in GameObject.live.ToArray()) if (go.activeSelf) go.SendMessage("Start");
	}

	/// <summary>Gives each empty GameObject or UILabel field of the script an object named after the field.</summary>
	public static T Wire<T>(T script)
	{
		foreach (var field in typeof(T).GetFields())
		{
			if (field.GetValue(script) != null || (field.FieldType != typeof(GameObject) && field.FieldType != typeof(UILabel))) continue;
			var go = new GameObject(field.Name);
			field.SetValue(script, field.FieldType == typeof(UILabel) ? go.AddComponent<UILabel>() : go);
		}
		return script;
	}

	static GameObject[] Active() => GameObject.live.Where(go => go.activeSelf).ToArray();

	/// <summary>Runs one command, loads the scene that it asked for, and shows the scene.</summary>
	public string Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return Show();
		switch (words[0])
		{
			case "frame":
				for (int n = words.Length > 1 ? int.Parse(words[1]) : 1; n > 0 && !Application.isLoadingLevel; n--)
				{
					foreach (var go in Active()) go.SendMessage("Update");
				}
				break;
			case "backflip" when scene == "GamePlay":
				FlipCountScript.fCount.backF++;
				break;
			case "frontflip" when scene == "GamePlay":
				FlipCountScript.fCount.frontF++;
				break;
			case "trigger":
				var target = words.Length > 1 ? GameObject.Find(words[1]) : null;
				if (target == null) return "no object " + string.Join(" ", words.Skip(1));
				var collider = new GameObject("collider").AddComponent<Collider>();
				target.SendMessage("OnTriggerEnter", collider);
				GameObject.Destroy(collider.gameObject);
				break;
			case "pref":
				PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				if (!Active().Select(go => go.SendMessage(words[0])).ToArray().Contains(true)) return "unknown command " + words[0];
				break;
		}
		if (Application.isLoadingLevel) Open(Application.loadedLevelName);
		return Show();
	}

	/// <summary>The scene's name, then each active object: a shown label as name="text", the truck as truck@tilt.</summary>
	public string Show() => string.Join(" ", Active().Select(go =>
		go.tag == "truck" ? "truck@" + Math.Round(go.transform.eulerAngles.x)
		: go.GetComponent<UILabel>() is UILabel label ? (label.enabled ? go.name + "=\"" + label.text + "\"" : null)
		: go.name).Where(shown => shown != null).Prepend(scene));
}
