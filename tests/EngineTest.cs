using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts as a fresh install: no objects, no prefs, time running.</summary>
public abstract class EngineTest
{
	protected EngineTest()
	{
		foreach (var go in GameObject.live.ToArray()) GameObject.Destroy(go);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
	}

	protected static Host Play(string scene, params string[] commands)
	{
		var host = new Host(scene);
		foreach (var command in commands) host.Run(command);
		return host;
	}

	protected static string[] Shown(Host host) => host.Show().Split(' ');
}
