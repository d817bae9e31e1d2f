// Stands in for the Unity engine: not Unity, only the members that the game's scripts, its start and
// its tests call, and the engine's own part in Engine (the objects, a frame, what a script asked for).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class Transform : Component
	{
		public Transform parent;
		public void SetParent (Transform p) { parent = p; }
	}

	public class RectTransform : Transform { }

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			components.Add (transform = new RectTransform { gameObject = this });
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			if (activeInHierarchy && c is MonoBehaviour m)
				m.Enable ();
			return c;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public void SetActive (bool value)
		{
			bool before = activeInHierarchy;
			activeSelf = value;
			// No OnDisable is called here, unlike Unity, which calls it on each enabled script.
			if (!before && activeInHierarchy)
				foreach (MonoBehaviour m in behaviours.ToList ())
					m.Enable ();
		}

		internal IEnumerable<MonoBehaviour> behaviours => components.OfType<MonoBehaviour> ();

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
	}

	public class MonoBehaviour : Component
	{
		bool awoken;
		internal bool started;

		// Awake on the first activation, OnEnable on each.
		internal void Enable ()
		{
			if (!awoken)
			{
				awoken = true;
				Call ("Awake");
			}
			Call ("OnEnable");
		}

		internal void Call (string method) => GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}

	public class Sprite : Object { }

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) => bools.TryGetValue (name, out bool value) && value;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true for good after Play, unlike Unity, where it turns false when the
		/// clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }
	}

	public enum SystemLanguage { English = 10, Spanish = 34 }

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string> ();
		public static string GetString (string key) => values.TryGetValue (key, out string value) ? value : "";
		public static void SetString (string key, string value) { values[key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Application
	{
		/// <summary>
		/// Settable and read from LANG here; Unity's systemLanguage is read-only and comes from the
		/// device.
		/// </summary>
		public static SystemLanguage systemLanguage { get; set; } = (Environment.GetEnvironmentVariable ("LANG") ?? "").StartsWith ("es") ? SystemLanguage.Spanish : SystemLanguage.English;
		/// <summary>
		/// Quit only sets Engine.quit and prints, unlike Unity, which closes the player.
		/// </summary>
		public static void Quit () { Engine.quit = true; Console.WriteLine ("Quit"); }
		public static void OpenURL (string url) { Engine.url = url; Console.WriteLine ("OpenURL " + url); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// The engine's part: every object, one frame, and the scene, URL and Quit that the scripts asked for.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static string scene, url;
		public static bool quit;

		// Start for each new script of the active objects, then Update for each that is still active.
		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> active = objects.Where (o => o.activeInHierarchy).SelectMany (o => o.behaviours).ToList ();
			foreach (MonoBehaviour m in active.Where (m => !m.started))
			{
				m.started = true;
				m.Call ("Start");
			}
			foreach (MonoBehaviour m in active.Where (m => m.gameObject.activeInHierarchy))
				m.Call ("Update");
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Only records and prints the name, unlike Unity, which replaces the loaded scene.
		/// </summary>
		public static void LoadScene (string sceneName) { Engine.scene = sceneName; Console.WriteLine ("LoadScene " + sceneName); }
	}
}
