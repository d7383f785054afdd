using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game for the tests: the example's scenes on the stand-in's frame loop.</summary>
static class Game
{
	/// <summary>Starts afresh and builds the scene, as the host does; null leaves the scene empty.</summary>
	public static void Load(string scene)
	{
		Engine.Reset();
		ADDMinusCode.Add = ADDMinusCode.Minus = false;
		Engine.SceneBuilder = Scenes.Build;
		if (scene != null)
			Engine.Load(scene);
	}

	/// <summary>Runs the frames of that many seconds; the key goes down in the first one.</summary>
	public static void Run(float seconds, KeyCode? key = null, bool held = false, float x = 0, float y = 0)
	{
		for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds * 60)); i++)
		{
			Engine.SetInput(i == 0 ? key : null, held, new Vector3(x, y, 0));
			Engine.Step(1 / 60f);
		}
	}

	public static T Get<T>() where T : Component => Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);

	public static GameObject Named(string name) => Engine.Objects.First(o => o.name == name);

	public static string Scene => SceneManager.GetActiveScene().name;

	public static bool Logged(string line) => Engine.Log.Contains(line);

	/// <summary>Flies a body with that tag into the object's box; the stand-in's physics raises the trigger.</summary>
	public static GameObject Hit(Component target, string tag)
	{
		Vector3 at = target.transform.position;
		GameObject flyer = Scenes.Box(Scenes.Obj(tag, null, at.x - 1.5f, at.y, at.z), 0.2f, 0.2f, 0.2f);
		flyer.tag = tag;
		Rigidbody body = flyer.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.velocity = new Vector3(15, 0, 0);
		Run(0.1f);
		return flyer;
	}

	/// <summary>A script placed with the example's helper on an object with a box, started.</summary>
	public static T Zone<T>(string shown = "", object wire = null) where T : MonoBehaviour, new()
	{
		T script = Scenes.Put<T>(wire: wire, shown: shown);
		Scenes.Box(script.gameObject);
		Run(0);
		return script;
	}
}
