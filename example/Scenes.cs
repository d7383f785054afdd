/*
 * Scenes are the public static parameterless methods here, found by name through Build, which the
 * host installs as the engine's scene builder. Scene methods make objects with Obj, give them
 * colliders with Box and Bird, and attach scripts with Put. Put wires named fields from an
 * anonymous object or a dictionary and fills the remaining object-like fields with placeholder
 * children, so fields of those types are not left null. Every GameObject joins the engine's object
 * list when constructed; Engine.Prefab takes the arrow and rising-text templates back out, so they
 * take part only through their copies.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes in code, as the engine's scene files would: each script on an object of
/// its own, its fields wired as shared/scenes.md says and every other field filled with a placeholder.
/// </summary>
public static class Scenes
{
	public static void Build(string name)
	{
		// Any public static method without parameters matches, which includes Camera as well as
		// the scenes. Helpers with parameters, such as Bird, are never matched, and names are
		// case-sensitive.
		MethodInfo builder = typeof(Scenes).GetMethod(name, BindingFlags.Public | BindingFlags.Static, System.Type.EmptyTypes);
		if (builder == null)
			Debug.Log("No scene named " + name);
		else
			builder.Invoke(null, null);
	}

	/// <summary>
	/// Places script T on an object of its own (named after the script unless a name is given) under
	/// parent, sets the fields that wire (an object or a dictionary) names, and fills every other public
	/// GameObject, Transform, Text, Canvas or AudioClip field with a placeholder child named after the
	/// field, hidden unless shown (names parted by spaces) lists it.
	/// </summary>
	public static T Put<T>(GameObject parent = null, object wire = null, string name = null, string shown = "") where T : MonoBehaviour, new()
	{
		GameObject go = Obj(name ?? typeof(T).Name, parent);
		T script = go.AddComponent<T>();
		// wire may be a dictionary, used as it is, or any object whose public properties (as in an
		// anonymous type) become name/value pairs. Null gives an empty map.
		IDictionary<string, object> wired = wire as IDictionary<string, object>
			?? wire?.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(wire)) ?? new Dictionary<string, object>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// A wired value that is null counts as unwired. In FreeMode the bow is passed Levels =
			// null, so it gets a Levels placeholder, shown because Bow lists it.
			wired.TryGetValue(f.Name, out object value);
			if (value == null && f.FieldType == typeof(AudioClip))
				value = new AudioClip { name = f.Name };
			else if (value == null && new[] { typeof(GameObject), typeof(Transform), typeof(Text), typeof(Canvas) }.Contains(f.FieldType))
			{
				GameObject child = Obj(f.Name, go);
				// shown is split on single spaces and matched exactly, so "Bow1" does not show a
				// Bow10. Fields not listed start inactive.
				child.SetActive(shown.Split(' ').Contains(f.Name));
				// A Text or Canvas field gets that component on the placeholder. A GameObject or
				// Transform field gets the object itself, and the Transform case is converted just
				// below.
				value = f.FieldType == typeof(Text) ? child.AddComponent<Text>() : f.FieldType == typeof(Canvas) ? child.AddComponent<Canvas>() : child;
			}
			// A GameObject goes to a Transform field as its transform, whether it was wired or
			// made as a placeholder.
			if (value is GameObject g && f.FieldType == typeof(Transform))
				value = g.transform;
			// Fields of other types with no wired value keep whatever the script's own initializer
			// gave them. A wired value of the wrong type makes SetValue throw.
			if (value != null)
				f.SetValue(script, value);
		}
		return script;
	}

	/// <summary>
	/// x, y and z are world coordinates. The position is set after parenting, so the parent's
	/// placement does not offset them.
	/// </summary>
	public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// The size defaults to a unit cube. The same object is returned so calls can be chained.
	/// </summary>
	public static GameObject Box(GameObject go, float x = 1, float y = 1, float z = 1)
	{
		go.AddComponent<BoxCollider>().size = new Vector3(x, y, z);
		return go;
	}

	/// <summary>A bird: a box, a kinematic body, an Animation and an AudioSource.</summary>
	public static GameObject Bird(GameObject go, string tag, float x, float y)
	{
		go.tag = tag;
		go.transform.position = new Vector3(x, y, 0);
		Box(go).AddComponent<Rigidbody>().isKinematic = true;
		go.AddComponent<Animation>();
		go.AddComponent<AudioSource>();
		return go;
	}

	public static GameObject Camera()
	{
		// The camera sits at z = -9.32, in front of the play plane at z = 0 and the backgrounds at
		// z = 5.
		GameObject cam = Obj("Main Camera", null, 0, 0, -9.32f);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<camMovement>();
		cam.AddComponent<AudioSource>();
		return cam;
	}

	/// <summary>The bow with its arrow prefab, rising-text prefab, target and gameManager.</summary>
	public static bowAndArrow Bow(GameObject parent, string name, GameObject target, GameObject levels)
	{
		// The arrow template is built and then taken out of the scene by Prefab, so only copies
		// made by Instantiate are stepped.
		GameObject arrow = Engine.Prefab(Box(new GameObject("arrow") { tag = "Player" }, 0.6f, 0.1f, 0.1f));
		arrow.AddComponent<rotateArrow>();
		GameObject risingText = Engine.Prefab(new GameObject("risingText"));
		risingText.AddComponent<TextMesh>();
		risingText.AddComponent<Renderer>();
		risingText.AddComponent<RisingText>();
		// arrowPrefab and risingText are the two templates, and gameManager is a fresh empty
		// object under parent. Levels is whatever the caller passes. The shown list makes the
		// Levels and bowString placeholders start active if Put creates them.
		bowAndArrow bow = Put<bowAndArrow>(parent, new { arrowPrefab = arrow, risingText, target, gameManager = Obj("gameManager", parent), Levels = levels }, name, "Levels bowString");
		bow.gameObject.AddComponent<AudioSource>();
		// Set after Put, this overrides Obj's origin; -7 is a world x because position is in world
		// space.
		bow.transform.position = new Vector3(-7, 0, 0);
		return bow;
	}

	public static void Presents() => Put<PresentsScript>();

	public static void Splash()
	{
		WhitePannelAnim anim = Put<WhitePannelAnim>();
		// B1 and B2 are placeholders created by Put; their Animators start disabled.
		anim.B1.AddComponent<Animator>().enabled = false;
		anim.B2.AddComponent<Animator>().enabled = false;
		Put<whitePanneloff>(name: "WhitePannel");
		Put<falseObject>(shown: "t");
		Put<T1>();
		Put<F1>(shown: "fals1");
		Put<Splash>();
	}

	public static void MainMenu()
	{
		Put<MainMenuCode>(shown: "Open");
		Put<ShowTotalScore>(shown: "FullScore");
		Put<Credit>(shown: "spin RTime");
		Put<CreditVideoAdd>(shown: "spin RTime");
		Put<cloudMove>(wire: new { speed = 0.02f });
	}

	public static void Shop()
	{
		Put<ShopCode>(shown: "Bow1 PBow1 R1 L1 Next1 BPurchase2 BPurchase3 BPurchase4 BPurchase5 Price2 Price3 Price4 Price5");
		Put<ShowTotalScore>(shown: "FullScore");
	}

	public static void Loading() => Put<Loading>();

	public static void Help()
	{
		GameObject cam = Camera();
		HelpPannel help = Put<HelpPannel>(wire: new { Camera = cam }, shown: "WhitePannel1 Text1 Pannel");
		help.Text1.AddComponent<Text>().text = "Pull the string back and let go.";
		help.Text1.AddComponent<TextArray>().letterPause = 0.02f;
		Bird(Obj("Mallard", help.Birds), "Mallard", 4, 0).AddComponent<BirdMoveHelp>();
		Box(Put<TriggerHelpLevelComplete>(shown: "Level Open").gameObject).transform.position = new Vector3(-4, 0, 0);
		Put<SkipHelp>(help.Finish);
		Put<ButtonNext>(shown: "B1 P1");
	}

	public static void FreeMode()
	{
		Camera();
		Box(Obj("Background", null, 0, 0, 5), 40, 20, 1);
		Bow(null, "Bow", Box(Obj("Target", null, 4, 0), 0.5f, 3, 1), null);
	}

	public static void Environment1()
	{
		GameObject cam = Camera();
		Box(Obj("Background", null, 0, 0, 5), 40, 20, 1);
		GameObject levels = Obj("Levels");
		// Level1 to Level20 are made under Levels and wired into the fields L1 to L20. All of them
		// start inactive, so nothing under them gets Awake, Start or Update until one is
		// activated.
		Dictionary<string, object> levelObjects = Enumerable.Range(1, 20).ToDictionary(i => "L" + i, i => (object)Obj("Level" + i, levels));
		foreach (GameObject level in levelObjects.Values)
			level.SetActive(false);
		// numbered("B", 1) gives "B1 B2 … B20", and numbered("Lock", 2) gives the 19 names Lock2
		// to Lock20, so no Lock1 placeholder is shown.
		string numbered(string prefix, int from) => string.Join(" ", Enumerable.Range(from, 21 - from).Select(i => prefix + i));
		LevelSelectionCode select = Put<LevelSelectionCode>(wire: levelObjects, shown: "Open " + numbered("B", 1) + " " + numbered("T", 1));
		// Restart is wired to the same object that LevelSelectionCode holds in Pannel, so both
		// scripts act on one panel.
		Put<Restart>(wire: new { levelpannel = select.Pannel });
		Put<LevelsLockCode>(shown: numbered("Lock", 2));
		GameObject level1 = (GameObject)levelObjects["L1"];
		// This and everything placed under level1 below stays inactive until Level1 is shown.
		bowAndArrow bow = Bow(level1, "Bow1", Obj("Target", level1), levels);
		Put<BowActive>(bow.gameObject, shown: "B1");
		Put<Line>(bow.gameObject);
		Put<ButtonsCode>(wire: new { Levels = levels, MainCamera = cam, Bow1 = bow.gameObject, Bow1Position = bow.transform });
		Put<QuitGame>(wire: new { Cameras = cam, Levels = levels });
		GameTime time = Put<GameTime>(level1, shown: "TimeR");
		// The description script gets the camera, the GameTime object and the bow. SkipTimer is
		// then placed under its PannelDescription placeholder, so it runs only while that panel is
		// active.
		DescriptionLevel1Script description = Put<DescriptionLevel1Script>(level1, new { Camera = cam, Time = time.gameObject, Bow = bow.gameObject }, shown: "PannelDescription");
		Put<SkipTimer>(description.PannelDescription);
		Put<Speed1>(level1);
		Put<ADDMinusCode>(level1);
		// The Mallard's Bow and DeathVoice placeholders get an Animator and a disabled
		// AudioSource. Bird then turns the same object into a tagged, kinematic box at world (6,
		// 2).
		Bird3 mallard = Put<Bird3>(level1, name: "Mallard", shown: "p1");
		mallard.Bow.AddComponent<Animator>();
		mallard.DeathVoice.AddComponent<AudioSource>().enabled = false;
		Bird(mallard.gameObject, "Mallard", 6, 2).AddComponent<BirdMove3>();
		mallard.gameObject.AddComponent<PlayerPref1>();
		mallard.gameObject.AddComponent<DestroyBirds>();
		Bird(Put<Bird4>(level1, name: "Bird").gameObject, "Birds", 8, -1).AddComponent<BirdMove2>();
		Level1TriggerEnterComp ground = Put<Level1TriggerEnterComp>(level1, name: "Ground", shown: "Duck");
		// The ground is a 40-wide box at y = -4.5, below the birds.
		Box(ground.gameObject, 40, 1, 1).transform.position = new Vector3(0, -4.5f, 0);
		ground.Monkey.AddComponent<Animator>().enabled = false;
		// A tall box tagged Stop at x = -11, left of the bow at -7.
		Box(Obj("Stop", level1, -11, 0), 1, 20, 1).tag = "Stop";
	}
}
