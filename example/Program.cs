/*
 * Installs a scene builder on the engine, loads the first scene, then reads commands from standard
 * input until input ends or the game quits. Each command either steps the engine (wait, key, drag,
 * release), calls a script method by reflection (Press), or prints the prefs. Look then takes a
 * snapshot of every object's visibility, texts, canvases and prefs, and Show prints only the facts
 * that differ from the previous snapshot. The mouse fields persist between commands, so a drag
 * stays held through later waits until release.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game from Presents, or from the scene named as the first argument, at 60 steps a
/// second. Reads one command a line (Script.method, wait S, key K, drag X Y, release, prefs) and
/// prints what changed on screen after each; log lines are printed as they come.
/// </summary>
static class Program
{
	/// <summary>
	/// Set by the scene builder whenever a scene is built. Main clears it before each command, so
	/// afterwards it tells whether that command loaded a scene.
	/// </summary>
	static bool loaded;
	static bool held;
	static Vector3 mouse;

	static void Main(string[] args)
	{
		// Wrapping the builder means any scene load sets loaded, including one a script requests
		// in the middle of a step.
		Engine.SceneBuilder = name =>
		{
			loaded = true;
			Scenes.Build(name);
		};
		Engine.Load(args.Length > 0 ? args[0] : "Presents");
		// This first snapshot is taken after the opening scene is built, so the opening scene
		// itself is never printed as changes.
		Dictionary<(object, string), string> seen = Look();
		string line;
		while (!Engine.Quitting && (line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
				continue;
			Console.WriteLine("> " + line);
			loaded = false;
			switch (word[0])
			{
				case "wait":
					// Seconds become whole 60-per-second steps: wait 0.5 gives 30 steps, and wait
					// 0.01 gives 0.6, which rounds to 1. The loop stops early if the game quits.
					for (int i = (int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) * 60); i > 0 && !Engine.Quitting; i--)
						Step(null);
					break;
				case "key":
					// The key is down for this single step only. A name the KeyCode enum lacks
					// makes Enum.Parse throw out of Main.
					Step(Enum.Parse<KeyCode>(word[1]));
					break;
				case "drag":
					held = true;
					// drag both holds the button and moves the pointer, and takes one step so
					// scripts see the press at once.
					mouse = new Vector3(float.Parse(word[1], CultureInfo.InvariantCulture), float.Parse(word[2], CultureInfo.InvariantCulture), 0);
					Step(null);
					break;
				case "release":
					// held goes false before the step, so this is the step in which
					// Input.GetMouseButtonUp reports true.
					held = false;
					Step(null);
					break;
				case "prefs":
					foreach (KeyValuePair<string, object> pref in Engine.Prefs)
						Console.WriteLine("  " + pref.Key + " = " + pref.Value);
					break;
				default:
					// Any other first word is taken as Script.method, and further words are
					// ignored.
					Press(word[0]);
					break;
			}
			Dictionary<(object, string), string> now = Look();
			// After a scene load every object would print as new, so the diff is skipped, but seen
			// still becomes the new scene's snapshot.
			if (!loaded)
				Show(seen, now);
			seen = now;
		}
	}

	static void Step(KeyCode? key)
	{
		Engine.SetInput(key, held, mouse);
		Engine.Step(1 / 60f);
	}

	/// <summary>Presses the button wired to Script.method: calls it on the first active Script in the scene.</summary>
	static void Press(string command)
	{
		string[] part = command.Split('.');
		// Script types are looked up by name in the game's assembly, the one holding bowAndArrow.
		// An unknown name gives null and the no-button message.
		Type type = typeof(bowAndArrow).Assembly.GetType(part[0]);
		// Only public instance methods qualify. Without a dot the empty name finds nothing, and an
		// overloaded name makes GetMethod throw.
		MethodInfo method = type?.GetMethod(part.Length > 1 ? part[1] : "", BindingFlags.Public | BindingFlags.Instance);
		// GetComponent<T> is called through reflection because the type is known only at run time.
		// The first active object in scene order that carries the script wins.
		object script = type == null ? null : Engine.Objects.Where(o => o.activeInHierarchy)
			.Select(o => typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(o, null)).FirstOrDefault(c => c != null);
		if (method == null || script == null)
			Console.WriteLine("  no button for " + command);
		else
			method.Invoke(script, method.GetParameters().Select(p => p.DefaultValue).ToArray());
	}

	/// <summary>
	/// Slash-joined names from the root down, e.g. Level1/Mallard/p1 for p1 under Mallard under
	/// Level1.
	/// </summary>
	static string Path(GameObject o) => o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;

	/// <summary>What the screen shows: each object shown or hidden, texts, canvases, and PlayerPrefs.</summary>
	static Dictionary<(object, string), string> Look()
	{
		Dictionary<(object, string), string> facts = new Dictionary<(object, string), string>();
		foreach (GameObject o in Engine.Objects)
		{
			string path = Path(o);
			// The key holds the path, so a renamed or reparented object gets a new key: Show
			// prints it as new and reports the old path removed.
			facts[(o, "new " + path)] = o.activeSelf ? "shown " + path : "hidden " + path;
			if (o.GetComponent<Text>() != null)
				facts[(o, "text")] = path + ": " + o.GetComponent<Text>().text;
			if (o.GetComponent<TextMesh>() != null)
				facts[(o, "mesh")] = path + ": " + o.GetComponent<TextMesh>().text;
			if (o.GetComponent<Canvas>() != null)
				facts[(o, "canvas")] = path + (o.GetComponent<Canvas>().enabled ? " on" : " off");
		}
		foreach (KeyValuePair<string, object> pref in Engine.Prefs)
			facts[(pref.Key, "pref")] = "PlayerPrefs " + pref.Key + " = " + pref.Value;
		return facts;
	}

	static void Show(Dictionary<(object, string), string> before, Dictionary<(object, string), string> after)
	{
		foreach (KeyValuePair<(object, string), string> fact in after)
			if (!before.TryGetValue(fact.Key, out string old))
			{
				// A key seen for the first time prints only for an object (as "new" and its path)
				// or a pref. Texts and canvases of a new object stay quiet until they change.
				if (fact.Key.Item2.StartsWith("new ") || fact.Key.Item2 == "pref")
					Console.WriteLine("  " + (fact.Key.Item2 == "pref" ? fact.Value : fact.Key.Item2));
			}
			else if (old != fact.Value)
				Console.WriteLine("  " + fact.Value);
		// Objects gone since the last look print as removed, with the "new " prefix cut off their
		// key.
		foreach ((object, string) gone in before.Keys.Where(k => k.Item2.StartsWith("new ") && !after.ContainsKey(k)))
			Console.WriteLine("  removed " + gone.Item2.Substring(4));
	}
}
