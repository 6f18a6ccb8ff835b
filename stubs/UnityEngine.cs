// Stand-in for the Unity engine: only what src/ and the start call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour {
	public GameObject gameObject;

	// Without the delay.
	public void Invoke (string methodName, float time) => gameObject.SendMessage (methodName);
}

public class GameObject {
	static List<GameObject> made = new ();
	List<MonoBehaviour> components = new ();
	public string name;
	public bool activeSelf = true;

	public GameObject (string name) { this.name = name; made.Add (this); }

	public void SetActive (bool value) => activeSelf = value;
	/// <summary>
	/// Finds inactive objects too and returns the last one made, unlike Unity's GameObject.Find,
	/// which returns only active objects.
	/// </summary>
	public static GameObject Find (string name) => made.FindLast (o => o.name == name);
	public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

	public T AddComponent<T> () where T : MonoBehaviour, new() {
		var component = new T { gameObject = this };
		components.Add (component);
		return component;
	}

	// Calls the method, private or public, on each component that has it.
	public void SendMessage (string methodName, params object[] values) => components.ForEach (c =>
		c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, values));
}

// Kept in PlayerPrefs.txt, a Key=value line each.
public static class PlayerPrefs {
	static Dictionary<string, int> prefs = File.Exists ("PlayerPrefs.txt")
		? File.ReadAllLines ("PlayerPrefs.txt").Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1]))
		: new ();

	public static bool HasKey (string key) => prefs.ContainsKey (key);
	public static int GetInt (string key) => prefs.GetValueOrDefault (key);
	/// <summary>
	/// Every set rewrites the file at once, whereas Unity keeps changes until PlayerPrefs.Save or
	/// quitting.
	/// </summary>
	public static void SetInt (string key, int value) { prefs[key] = value; Save (); }
	public static void DeleteAll () { prefs.Clear (); Save (); }
	static void Save () => File.WriteAllLines ("PlayerPrefs.txt", prefs.Select (p => p.Key + "=" + p.Value));
}

public static class Input {
	public static string held;
	public static bool GetKey (string name) => held == name;
}

public static class Application {
	public static string loadedLevelName = "";
	public static void LoadLevel (string name) => loadedLevelName = name;
}

public static class Debug {
	public static void Log (object message) => Console.WriteLine (message);
	public static void LogError (object message) => Log (message);
}
