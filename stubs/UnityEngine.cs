// Stand-in for the Unity engine, which is not on these machines: only the members that the scripts
// in src/ and the console host in example/ call. It keeps no clock and does no physics or drawing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			if (obj is GameObject go && GameObject.live.Remove(go)) go.SendMessage("OnDestroy");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// With no clock, the method runs at once.
		public void Invoke(string methodName, float time) => GetType().GetMethod(methodName, GameObject.Declared).Invoke(this, null);
	}

	public class Collider : Component { }

	public class GameObject : Object
	{
		internal const BindingFlags Declared = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
		/// <summary>Every object not destroyed, in the order made; the host plays its scene from it.</summary>
		public static readonly List<GameObject> live = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			live.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => live.FirstOrDefault(go => go.activeSelf && go.name == name);

		public static GameObject FindWithTag(string tag) => live.FirstOrDefault(go => go.activeSelf && go.tag == tag);

		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

		/// <summary>Calls the method on each enabled script of this object that has it; false when none has.</summary>
		public bool SendMessage(string methodName, object value = null)
		{
			bool found = false;
			foreach (var script in components.OfType<MonoBehaviour>().Where(s => s.enabled).ToArray())
			{
				var method = script.GetType().GetMethod(methodName, Declared);
				if (method == null) continue;
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
				found = true;
			}
			return found;
		}
	}

	public class Transform : Component
	{
		Vector3 angles;

		/// <summary>Each angle is kept within 0–360.</summary>
		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(angles.x + x, angles.y + y, angles.z + z);

		static float Wrap(float angle) => (angle % 360 + 360) % 360;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public static class Mathf
	{
		public static int Min(int a, int b) => a < b ? a : b;
	}

	/// <summary>Kept in a file in the working directory: read at the first use, written by Save and on quit.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> prefs = File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key) => int.TryParse(GetString(key), out var value) ? value : 0;

		public static void SetInt(string key, int value) => prefs[key] = value.ToString();

		public static string GetString(string key) => prefs.TryGetValue(key, out var value) ? value : "";

		public static void SetString(string key, string value) => prefs[key] = value;

		public static void DeleteAll() => prefs.Clear();

		public static void Save() => File.WriteAllLines(FileName, prefs.Select(pair => pair.Key + "\t" + pair.Value));
	}

	public static class Application
	{
		/// <summary>The scene last asked for; isLoadingLevel stays true until the host has loaded it.</summary>
		public static string loadedLevelName;
		public static bool isLoadingLevel;
		public static event Action quitting;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			isLoadingLevel = true;
		}

		public static void Quit()
		{
			foreach (var go in GameObject.live.ToArray()) go.SendMessage("OnApplicationQuit");
			PlayerPrefs.Save();
			quitting?.Invoke();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>One frame of the host is 0.02 s, scaled by timeScale.</summary>
		public static float deltaTime => 0.02f * timeScale;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
