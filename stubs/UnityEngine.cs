// Stand-in for the Unity engine, which is not rebuilt here: only the members that the menu
// scripts call, and the few that their host (example/ and tests/) needs to do the engine's part.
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

		/// <summary>
		/// Turns a prefab placeholder from Resources.Load into a live, empty GameObject.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			return new GameObject (original.name + "(Clone)");
		}

		/// <summary>
		/// Takes the object and its children out of the live list. As in Unity, a destroyed child
		/// still counts in its parent's childCount until the frame ends.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject gameObject = (GameObject) obj;
			GameObject.live.Remove (gameObject);
			for (int i = 0; i < gameObject.transform.childCount; i++) {
				Destroy (gameObject.transform.GetChild (i).gameObject);
			}
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Every object in the scene, oldest first; the host clears it between runs.
		/// </summary>
		public static readonly List<GameObject> live = new List<GameObject> ();

		readonly List<Component> components = new List<Component> ();
		public readonly Transform transform = new Transform ();
		public string tag;
		public bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			transform.gameObject = this;
			live.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T) AddComponent (typeof (T));
		}

		/// <summary>
		/// Adds the script and calls its Awake at once, as Unity does.
		/// </summary>
		public Component AddComponent (Type type)
		{
			Component component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			Call (component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : class
		{
			return GetComponents<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : class
		{
			return components.OfType<T> ().ToArray ();
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return live.FirstOrDefault (gameObject => gameObject.tag == tag);
		}

		/// <summary>
		/// Calls the method, public or not, on every script of this object that has it.
		/// </summary>
		public void SendMessage (string methodName)
		{
			foreach (Component component in components.ToArray ()) {
				Call (component, methodName);
			}
		}

		static void Call (Component component, string methodName)
		{
			MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null) {
				method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform = value;
				value.children.Add (this);
			}
		}

		public Transform root {
			get { return parent == null ? this : parent.root; }
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}
	}

	public static class Resources
	{
		/// <summary>
		/// A Texture2D where Resources/path.png ships beside the build; else a blank prefab
		/// placeholder, since prefabs are engine files and are not written.
		/// </summary>
		public static Object Load (string path)
		{
			string name = Path.GetFileName (path);
			if (File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png"))) {
				return new Texture2D { name = name };
			}
			return new Object { name = name };
		}
	}

	/// <summary>
	/// Keeps key=value lines in PlayerPrefs.txt in the working folder: read at first use, written
	/// by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		const string fileName = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string> ();
					if (File.Exists (fileName)) {
						foreach (string line in File.ReadAllLines (fileName)) {
							string[] pair = line.Split ('=', 2);
							values [pair [0]] = pair [1];
						}
					}
				}
				return values;
			}
		}

		public static int GetInt (string key, int defaultValue)
		{
			return Values.ContainsKey (key) ? int.Parse (Values [key]) : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Values [key] = value.ToString ();
		}

		public static string GetString (string key, string defaultValue)
		{
			return Values.ContainsKey (key) ? Values [key] : defaultValue;
		}

		public static void Save ()
		{
			File.WriteAllLines (fileName, Values.Select (pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll ()
		{
			Values.Clear ();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Application
	{
		/// <summary>
		/// The scene last asked for; there are no scenes here to load.
		/// </summary>
		public static string loadingLevel;

		public static void LoadLevelAsync (string levelName)
		{
			loadingLevel = levelName;
			Console.WriteLine ("Loading scene " + levelName);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}
}

namespace UnityEngine.UI
{
}
