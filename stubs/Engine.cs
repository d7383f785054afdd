// Stand-in for the Unity engine's core (objects, components, the frame loop, time, input, logging,
// PlayerPrefs, scenes and resources). It is not the engine: it holds only what the game's scripts,
// the example host and the tests call, written from their use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the stand-in: the frame step, input, prefabs, scene loading and the log.
	/// </summary>
	public static class Engine
	{
		/// <summary>Builds the scene of the given name; set by the host.</summary>
		public static Action<string> SceneBuilder;
		public static bool Quitting;
		public static readonly List<string> Log = new List<string>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour owner, MethodInfo method, double due)> invokes = new List<(MonoBehaviour, MethodInfo, double)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static double now;
		internal static int frame;
		internal static string scene = "", pending;
		internal static KeyCode? key;
		internal static bool held, wasHeld;
		internal static System.Random random = new System.Random(1);
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static IEnumerable<GameObject> Objects => objects;
		public static IReadOnlyDictionary<string, object> Prefs => PlayerPrefs.values;

		/// <summary>Sets the input of the next step: a key that goes down, the left button held or not, the pointer.</summary>
		public static void SetInput(KeyCode? keyDown, bool mouseHeld, Vector3 mouse)
		{
			key = keyDown;
			held = mouseHeld;
			Input.mousePosition = mouse;
		}

		/// <summary>Keeps an object, with its children, out of the scene so that only Instantiate copies it in.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (GameObject o in go.Tree())
				objects.Remove(o);
			return go;
		}

		/// <summary>Clears the scene and builds the one of that name.</summary>
		public static void Load(string name)
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			touching.Clear();
			scene = name;
			pending = null;
			if (name == "")
				return;
			Debug.Log("Scene loaded: " + name);
			SceneBuilder?.Invoke(name);
		}

		/// <summary>Starts afresh for a test: empty scene, time 0, no prefs, no log, ads not loaded.</summary>
		public static void Reset()
		{
			Load("");
			Log.Clear();
			PlayerPrefs.DeleteAll();
			now = 0;
			frame = 0;
			Time.timeScale = 1;
			Quitting = false;
			key = null;
			held = wasHeld = false;
			random = new System.Random(1);
			AudioListener.volume = 1;
			Ads.Reset();
		}

		/// <summary>Runs one frame of dt seconds.</summary>
		public static void Step(float dt)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			now += Time.deltaTime;
			Input.up = wasHeld && !held;
			List<MonoBehaviour> scripts = objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).ToList();
			// Awake is sent here, at the start of the next step, for scripts added since the last
			// one. Unity sends Awake from AddComponent or Instantiate itself, before the call
			// returns, when the object is active.
			foreach (MonoBehaviour m in scripts.Where(m => !m.awoken && !m.Dead && m.gameObject.activeInHierarchy))
			{
				m.awoken = true;
				Send(m, "Awake");
			}
			foreach (MonoBehaviour m in scripts.Where(m => m.awoken && !m.started && m.Runs))
			{
				m.started = true;
				Send(m, "Start");
			}
			foreach (MonoBehaviour m in scripts.Where(m => m.started && m.Runs))
				Send(m, "Update");
			foreach (var call in invokes.Where(i => i.due <= now + 1e-6).OrderBy(i => i.due).ToList())
			{
				invokes.Remove(call);
				if (!call.owner.Dead)
					Call(call.owner, call.method);
			}
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner.Dead || !c.owner.gameObject.activeInHierarchy)
					coroutines.Remove(c);
				else if (frame > c.frame && now + 1e-6 >= c.until)
					c.Advance();
			}
			Physics.Step(Time.deltaTime);
			foreach (Object o in doomed.ToList())
				o.Remove();
			doomed.Clear();
			key = null;
			wasHeld = held;
			if (pending != null)
				Load(pending);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
				methods[(type, name)] = m;
			}
			return m;
		}

		internal static void Send(Component c, string name, params object[] args)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m != null)
				Call(c, m, args);
		}

		/// <summary>Runs a script's message; an exception is logged and the game goes on, as in the engine.</summary>
		internal static void Call(Component c, MethodInfo m, params object[] args)
		{
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("Exception in " + c.GetType().Name + "." + m.Name + ": " + e.InnerException);
			}
		}
	}

	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		internal virtual bool Dead => destroyed;

		internal virtual void Remove() => destroyed = true;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.Dead, bNull = (object)b == null || b.Dead;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => other is Object o ? this == o : other == null && Dead;

		public override int GetHashCode() => base.GetHashCode();

		public override string ToString() => name;

		/// <summary>Copies an object with its children and components into the scene; references inside the copied tree point at the copies.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = source.Copy(null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped))
							f.SetValue(c, mapped);
			return map[original];
		}

		/// <summary>Destroys the object at the end of the frame.</summary>
		public static void Destroy(Object obj) => Engine.doomed.Add(obj);
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only flips the flag. Unity also sends OnEnable and OnDisable to the object's scripts,
		/// which this does not.
		/// </summary>
		public void SetActive(bool value) => active = value;

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault(c => !c.Dead);

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>The active object of that name in the scene, or null.</summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));

		internal override void Remove()
		{
			foreach (GameObject o in Tree().ToList())
			{
				o.destroyed = true;
				Engine.objects.Remove(o);
			}
			transform.parent?.children.Remove(transform);
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(name) { tag = tag, active = active };
			map[this] = go;
			map[transform] = go.transform;
			go.transform.localPosition = transform.localPosition;
			go.transform.localRotation = transform.localRotation;
			go.transform.localScale = transform.localScale;
			go.transform.Attach(parent);
			foreach (Component c in components.Where(c => !c.Dead))
			{
				Component copy = c.CopyTo(go);
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(go.transform, map);
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;

		public Transform transform => gameObject.transform;

		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		internal override bool Dead => destroyed || gameObject.destroyed;

		internal override void Remove()
		{
			destroyed = true;
			gameObject.components.Remove(this);
		}

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component CopyTo(GameObject go)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = go;
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: setting it sends no OnEnable or OnDisable, unlike Unity's enabled
		/// property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool Runs => enabled && !Dead && gameObject.activeInHierarchy;

		public static void print(object message) => Debug.Log(message);

		/// <summary>Runs the named method of this script once after the delay; a missing method is logged.</summary>
		public void Invoke(string methodName, float time)
		{
			MethodInfo m = Engine.Method(GetType(), methodName);
			if (m == null)
				Debug.Log("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
			else
				Engine.invokes.Add((this, m, Engine.now + time));
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(c);
			c.Advance();
			return c;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal double until;

		internal void Advance()
		{
			bool more;
			try
			{
				more = routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.Log("Exception in coroutine of " + owner.GetType().Name + ": " + e);
				more = false;
			}
			if (!more)
			{
				Engine.coroutines.Remove(this);
				return;
			}
			frame = Engine.frame;
			until = routine.Current is WaitForSeconds w ? Engine.now + w.seconds : 0;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				Attach(value);
				position = p;
				rotation = r;
			}
		}

		internal void Attach(Transform value)
		{
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
		}

		internal Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition);
			set => localPosition = parent == null ? value : Vector3.Unscale(Quaternion.Inverse(parent.rotation) * (value - parent.position), parent.lossyScale);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

		public void Translate(Vector3 translation, Space relativeTo) => position += relativeTo == Space.World ? translation : rotation * translation;

		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

		internal override Component CopyTo(GameObject go) => throw new InvalidOperationException();
	}

	public enum Space { World, Self }

	/// <summary>
	/// Holds only Escape, whereas Unity's KeyCode names every key, so any other key name fails to
	/// parse against this stub.
	/// </summary>
	public enum KeyCode { Escape }

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		public static float time => (float)Engine.now;
	}

	public static class Input
	{
		internal static bool up;
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key) => Engine.key == key;

		/// <summary>
		/// Only the left button (0) is modelled here; 1 and 2 always read false, while Unity also
		/// reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) => button == 0 && Engine.held;

		public static bool GetMouseButtonUp(int button) => button == 0 && up;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
			Engine.Log.Add(Convert.ToString(message));
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetString(string key, string value) => values[key] = value;

		public static void DeleteAll() => values.Clear();
	}

	public static class Application
	{
		public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);

		/// <summary>
		/// Does not end the process as a Unity player does: it logs and sets Engine.Quitting,
		/// leaving the host to stop.
		/// </summary>
		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.Quitting = true;
		}

		/// <summary>
		/// Only logs the address; Unity opens it in the system browser.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public static class Resources
	{
		/// <summary>The asset stored under Resources/path beside the build, as a Material; null when there is none.</summary>
		public static Object Load(string path)
		{
			// Searches for any file of that name in a Resources folder beside the build at run
			// time and always returns a Material. Unity loads assets packed into the build and
			// returns them as their own type.
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			bool found = Directory.Exists(dir) && Directory.GetFiles(dir, Path.GetFileName(path) + ".*").Length > 0;
			return found ? new Material { name = path } : null;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadScene(string name) => Engine.pending = name;

		public static Scene GetActiveScene() => new Scene { name = Engine.scene };
	}
}
