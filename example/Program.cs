// The start: does the engine's part for the menu scripts and no more. It builds the menu scene's
// standing objects, gives each new instance of a known prefab its script and widgets and sends it
// Start, as Unity would load it, sends clicks, and prints what the scripts show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// These are the same instance, public and non-public flags that SendMessage uses to find a
	/// method, so Click only picks an object whose script the message can actually reach.
	/// </summary>
	const BindingFlags methodFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	/// <summary>
	/// The key is the clone's name with "(Clone)" removed, and Resources.Load keeps only the file
	/// name, so "Menus/CareerMenu" matches "CareerMenu". A prefab that is not listed here, such as
	/// "MainMenu", stays an empty object.
	/// </summary>
	static readonly Dictionary<string, Type> prefabScripts = new Dictionary<string, Type> {
		{ "CareerMenu", typeof (CareerMenuListener) },
		{ "CountrySelectionMenu", typeof (CountrySelectionMenuListener) },
		{ "CustomizePlayerMenu", typeof (CustomizePlayerMenuListener) },
		{ "EarnCoinsMenu", typeof (EarnCoinsMenuListener) },
		{ "KOMatchEndMenu", typeof (KOMatchEndMenuListener) },
		{ "EntryFeeDialog", typeof (MatchFeeDialogListener) },
		{ "InsufficientAmoutDialog", typeof (InsufficientAmountDialogListener) },
	};

	public static void Main ()
	{
		// The standing objects come first because menu scripts look them up, for example the
		// object tagged "Header" whose coin label gets refreshed after a reward.
		BuildScene ();
		Print ();
		string line;
		// Each accepted command is followed by a full print of the scene; a bad line prints the
		// usage and skips that print through continue.
		while ((line = Console.ReadLine ()) != null) {
			// RemoveEmptyEntries stops repeated spaces from making empty words, so "click  OnClick
			// POL" still splits into three words.
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && words [0] == "open") {
				Open (words [1]);
			} else if ((words.Length == 2 || words.Length == 3) && words [0] == "click") {
				Click (words [1], words.Length == 3 ? words [2] : null);
			} else {
				Console.WriteLine ("usage: open <prefab path> | click <handler> [object name]");
				continue;
			}
			Print ();
		}
	}

	/// <summary>
	/// The menu scene's standing objects, started.
	/// </summary>
	public static void BuildScene ()
	{
		// The tag matters: FindGameObjectWithTag returns the first live object carrying it.
		Standing ("Header", "Header", typeof (HeaderMenuListener));
		Standing ("UI", "UI", typeof (AdManager), typeof (MediationController));
		// Adding these scripts runs their Awake, which sets their static instance fields before
		// any menu's Start reads them.
		Standing ("Managers", null, typeof (SoundEffectManager), typeof (LevelSelectionManager), typeof (LevelManager));
	}

	static void Standing (string name, string tag, params Type[] scripts)
	{
		GameObject gameObject = new GameObject (name);
		gameObject.tag = tag;
		foreach (Type script in scripts) {
			AddScript (gameObject, script);
		}
		// Start is sent once, after every script has been added, so each script's Awake has run
		// before any Start, the order Unity keeps.
		gameObject.SendMessage ("Start");
	}

	public static GameObject Open (string path)
	{
		// Instantiate only gives an empty object named, for example, "CareerMenu(Clone)"; the
		// LoadPrefabs call after it gives that object its script.
		GameObject instance = (GameObject) UnityEngine.Object.Instantiate (Resources.Load (path));
		LoadPrefabs ();
		return instance;
	}

	/// <summary>
	/// Sends the handler to the named object, else to the newest live object that has it.
	/// </summary>
	public static void Click (string handler, string name = null)
	{
		// GameObject.live is kept oldest first, so LastOrDefault picks the newest match; for
		// example, a dialog opened above a menu takes a click before the menu does.
		GameObject target = GameObject.live.LastOrDefault (gameObject => (name == null || gameObject.name == name)
			&& gameObject.GetComponents<MonoBehaviour> ().Any (script => script.GetType ().GetMethod (handler, methodFlags) != null));
		if (target == null) {
			Console.WriteLine ("No live object has " + handler);
		} else {
			target.SendMessage (handler);
		}
		// This runs even when no object was found, because a handler may have instantiated a new
		// prefab that still needs its script and Start.
		LoadPrefabs ();
	}

	static void LoadPrefabs ()
	{
		// The loop works on a copy, because AddScript and Start create new objects in live while
		// it runs, and changing a list during foreach throws.
		foreach (GameObject gameObject in GameObject.live.ToArray ()) {
			Type script;
			// Requiring no components means a clone that already has its script is skipped, so
			// every call can safely scan the whole list.
			if (gameObject.name.EndsWith ("(Clone)") && gameObject.GetComponents<Component> ().Length == 0
				&& prefabScripts.TryGetValue (gameObject.name.Replace ("(Clone)", ""), out script)) {
				AddScript (gameObject, script);
				gameObject.SendMessage ("Start");
			}
		}
	}

	/// <summary>
	/// Adds the script and fills each public widget, object or material field with a new one.
	/// </summary>
	static void AddScript (GameObject gameObject, Type script)
	{
		// AddComponent runs Awake at once, before the fields below are filled, so the widgets are
		// only ready by the time Start is sent.
		Component component = gameObject.AddComponent (script);
		// DeclaredOnly leaves inherited public fields empty; only the script's own fields get
		// widgets.
		foreach (FieldInfo field in script.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
			if (field.FieldType == typeof (Material)) {
				field.SetValue (component, new Material ());
			} else if (field.FieldType == typeof (GameObject) || field.FieldType.IsSubclassOf (typeof (Component))) {
				GameObject child = new GameObject (field.Name);
				// Setting the parent also adds the child to the parent's list, so Print nests it
				// and destroying the root takes it out of live.
				child.transform.parent = gameObject.transform;
				field.SetValue (component, field.FieldType == typeof (GameObject) ? child : child.AddComponent (field.FieldType));
				if (script == typeof (KOMatchEndMenuListener) && field.FieldType == typeof (UILabel)) {
					child.AddComponent<UILocalize> ();
				}
				// The condition sits in the for test, so the loop body runs only for the
				// countryButtonsParent field. Only Awake runs for the twelve flag listeners it
				// creates, because Start is sent to the root alone.
				for (int i = 1; field.Name == "countryButtonsParent" && i <= 12; i++) {
					GameObject flag = new GameObject ("FlagButton" + i);
					flag.transform.parent = child.transform;
					flag.AddComponent<UISprite> ();
					flag.AddComponent<UIButton> ();
					flag.AddComponent<CountrySelectionButtonListener> ();
				}
			}
		}
	}

	static void Print ()
	{
		// The loop walks only the roots; the recursive Print reaches their children.
		foreach (GameObject gameObject in GameObject.live.Where (gameObject => gameObject.transform.parent == null).ToArray ()) {
			Print (gameObject, "");
		}
		Console.WriteLine ("coins: " + GameConstants.getCoins () + ", scene loading: " + (Application.loadingLevel ?? "none"));
	}

	static void Print (GameObject gameObject, string indent)
	{
		string shown = string.Join (", ", gameObject.GetComponents<Component> ().Select (Show));
		Console.WriteLine (indent + gameObject.name + (gameObject.activeSelf ? "" : " (off)") + (shown == "" ? "" : ": " + shown));
		for (int i = 0; i < gameObject.transform.childCount; i++) {
			GameObject child = gameObject.transform.GetChild (i).gameObject;
			// A destroyed child still counts in childCount, so only children that are still live
			// get printed.
			if (GameObject.live.Contains (child)) {
				Print (child, indent + "  ");
			}
		}
	}

	static string Show (Component component)
	{
		// Widget types print only their main value; any other component falls through to the
		// reflection below.
		switch (component) {
		case UILabel label:
			return "text \"" + label.text + "\"";
		case UISlider slider:
			return "value " + slider.value.ToString ("0.##");
		case UISprite sprite:
			return "sprite " + sprite.spriteName;
		case UIButton button:
			return "button sprites " + button.normalSprite;
		case UILocalize localize:
			return "key \"" + localize.key + "\"";
		case AudioSource audio:
			return audio.isPlaying ? "music playing" : "music stopped";
		}
		// Each public Material field is shown with its texture name, or "none" when the texture is
		// null, for example "glovesMaterial texture gloves_1".
		IEnumerable<string> textures = component.GetType ().GetFields ().Where (field => field.FieldType == typeof (Material))
			.Select (field => field.Name + " texture " + (((Material) field.GetValue (component)).mainTexture?.name ?? "none"));
		return string.Join (", ", textures.Prepend (component.GetType ().Name));
	}
}
