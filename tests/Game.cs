using System;
using System.Linq;
using System.Reflection;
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

	/// <summary>Flies a body for each tag into the object's box; the stand-in's physics raises the triggers.</summary>
	public static void Hit(Component target, params string[] tags)
	{
		Vector3 at = target.transform.position;
		foreach (string tag in tags)
		{
			GameObject flyer = Scenes.Box(Scenes.Obj(tag, null, at.x - 1.5f, at.y, at.z), 0.2f, 0.2f, 0.2f);
			flyer.tag = tag;
			Rigidbody body = flyer.AddComponent<Rigidbody>();
			body.useGravity = false;
			body.velocity = new Vector3(15, 0, 0);
		}
		Run(0.1f);
	}

	public static Component Add(GameObject go, string script) =>
		(Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(typeof(Bird3).Assembly.GetType(script)).Invoke(go, null);

	/// <summary>A script placed with the example's helper on an object with a box, started.</summary>
	public static MonoBehaviour Zone(string script, string shown = "")
	{
		MethodInfo put = typeof(Scenes).GetMethod("Put").MakeGenericMethod(typeof(Bird3).Assembly.GetType(script));
		MonoBehaviour zone = (MonoBehaviour)put.Invoke(null, new object[] { null, null, null, shown });
		Scenes.Box(zone.gameObject);
		Run(0);
		return zone;
	}

	/// <summary>The object in a script's GameObject or Transform field.</summary>
	public static GameObject F(object script, string field)
	{
		object value = script.GetType().GetField(field).GetValue(script);
		return value as GameObject ?? ((Component)value).gameObject;
	}

	/// <summary>Calls a script's public method by name, as its button does.</summary>
	public static void Press(object script, string method) => script.GetType().GetMethod(method).Invoke(script, null);
}
