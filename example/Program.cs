// The start: does the Unity player's part. It lays out the four scenes as the inspector would, loads
// "Loading", then takes a player's taps from standard input and prints what each one changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{

	/// <summary>
	/// Array lengths that Wire gives to array fields, looked up by field name. A name missing here
	/// gets length 0 from GetValueOrDefault, so such a field becomes an empty array rather than
	/// null.
	/// </summary>
	static readonly Dictionary<string, int> Sizes = new Dictionary<string, int> {
		{ "Cameras", 9 }, { "Motorcycles", 9 }, { "LevelsObj", 45 }, { "button", 44 }, { "locks", 44 },
		{ "Bikes", 3 }, { "Characters", 3 }, { "BikeLocks", 2 }, { "CharacterLocks", 2 }, { "Stars", 3 },
		{ "cityLevels", 6 }, { "LakeLevels", 1 }, { "settingbuttons", 4 }, { "Level3StonesAnim", 3 }
	};
	/// <summary>
	/// What a designer leaves shown; every other object handed to a script starts hidden.
	/// </summary>
	static readonly HashSet<string> Shown = new HashSet<string> {
		"soundOn", "MenuPanelbtbn", "BikeLocks", "CharacterLocks", "citybtnlocks",
		"lakebtnlocks", "locks", "Level18OffBuildings", "Level23OffBuildings", "ControlPanel", "mainCamera"
	};
	/// <summary>
	/// Snapshot that Command diffs against at the end. SceneBuilt replaces it right after a builder
	/// runs, so for a loaded scene only what Awake, Start and the first frames changed gets
	/// printed, not the whole layout.
	/// </summary>
	static Dictionary<string, string> before;
	/// <summary>
	/// Set only by SceneBuilt. Command reads it to tell whether the command loaded a scene and so
	/// needs one more frame.
	/// </summary>
	static bool loaded;

	public static void Main (string[] args)
	{
		// Setting Path reads the saved file at once, so it must come before the first scene is
		// loaded.
		PlayerPrefs.Path = args.Length > 0 ? args [0] : "playerprefs.txt";
		Player.Register ("Loading", () => Build (typeof(Loading), typeof(Share)));
		Player.Register ("garage", Garage);
		Player.Register ("LevelSelection", LevelSelection);
		Player.Register ("scene1", Level);
		Player.SceneBuilt = () => {
			before = Objects ();
			loaded = true;
		};
		// LoadScene only marks the scene as pending, and Frame(0) then builds it and runs Awake.
		// Command sees loaded and runs a second Frame(0), in which Start and the first Update run.
		Command (() => {
			SceneManager.LoadScene ("Loading");
			Player.Frame (0);
		});
		string line;
		// Stops at end of input, or after a script calls Application.Quit.
		while (!Player.Quitting && (line = Console.ReadLine ()) != null)
			Command (() => Read (line.Trim ()));
	}

	/// <summary>
	/// Every scene gets a BackgroundSound object tagged so scripts can find it. Each script lives
	/// on its own object named after its type. All its public reference-type fields are filled by
	/// Wire, while value-type fields keep their initial values.
	/// </summary>
	static MonoBehaviour[] Build (params Type[] scripts)
	{
		new GameObject ("BackgroundSound") { tag = "BackgroundSound" }.AddComponent (typeof(AudioSource));
		MonoBehaviour[] built = scripts.Select (t => (MonoBehaviour)new GameObject (t.Name).AddComponent (t)).ToArray ();
		foreach (MonoBehaviour script in built) {
			foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance).Where (f => !f.FieldType.IsValueType))
				field.SetValue (script, Wire (field.FieldType, field.Name, Shown.Contains (field.Name)));
		}
		return built;
	}

	/// <summary>
	/// An object named after the field (array entries field[i]), shared by scripts that name the same one.
	/// </summary>
	static object Wire (Type type, string name, bool shown)
	{
		if (type == typeof(Material))
			return new Material (name);
		// For example "Bikes" of GameObject gives three objects Bikes[0], Bikes[1] and Bikes[2],
		// hidden because "Bikes" is not in Shown. The elements inherit the array's shown flag, so
		// every locks[i] starts shown.
		if (type.IsArray) {
			Array items = Array.CreateInstance (type.GetElementType (), Sizes.GetValueOrDefault (name));
			for (int i = 0; i < items.Length; i++)
				items.SetValue (Wire (type.GetElementType (), name + "[" + i + "]", shown), i);
			return items;
		}
		// Reuse by name lets two scripts share one object. A component field adds a further
		// component of its type onto that object.
		GameObject o = Player.Objects.FirstOrDefault (g => g.name == name) ?? new GameObject (name);
		if (type != typeof(GameObject))
			return o.AddComponent (type);
		// Only GameObject fields set visibility; an object made for a component field stays
		// active.
		o.SetActive (shown);
		return o;
	}

	static GameObject Child (GameObject parent, string name)
	{
		GameObject child = new GameObject (name);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// paint is indexed like Bikes: bike 1 gets ChangeColor, bike 2 nothing, and bike 3 changC2.
	/// Its three entries must match the Bikes size of 3 in Sizes. Each bike also gets a material
	/// named bike1 to bike3 and two wheel children that turn.
	/// </summary>
	static void Garage ()
	{
		GarageMan garage = (GarageMan)Build (typeof(GarageMan)) [0];
		Type[] paint = { typeof(ChangeColor), null, typeof(changC2) };
		for (int i = 0; i < garage.Bikes.Length; i++) {
			GameObject bike = garage.Bikes [i];
			bike.AddComponent (typeof(GarageBikeRotate));
			((Renderer)bike.AddComponent (typeof(Renderer))).sharedMaterial = new Material ("bike" + (i + 1));
			if (paint [i] != null)
				bike.AddComponent (paint [i]);
			for (int w = 1; w <= 2; w++)
				Child (bike, "wheel" + w).AddComponent (typeof(RotateR));
		}
	}

	static void LevelSelection ()
	{
		LevelManag levels = (LevelManag)Build (typeof(LevelManag)) [0];
		// Every level button starts disabled, so the printed diff shows exactly the ones the
		// script enables.
		foreach (Button b in levels.button.Append (levels.citybtn).Append (levels.lakebtn))
			b.interactable = false;
	}

	static void Level ()
	{
		// Index 0 is the GameManager because Build returns scripts in the order given.
		GameManager game = (GameManager)Build (typeof(GameManager), typeof(LevelCOmplete)) [0];
		foreach (GameObject camera in game.Cameras)
			camera.AddComponent (typeof(Camera));
		for (int i = 1; i <= game.LevelsObj.Length; i++) {
			Child (game.LevelsObj [i - 1], "intro").SetActive (false);
			// Each level N gets a tagged start marker at a distinct place. For example, level 2
			// sits at (200, 0, 20) turned 14° about Y.
			GameObject start = new GameObject ("lvl" + i + "Pos") { tag = "lvl" + i + "Pos" };
			start.transform.position = new Vector3 (100 * i, 0, 10 * i);
			start.transform.rotation = Quaternion.Euler (0, 7 * i, 0);
		}
	}

	static void Read (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// Each 0.1 s frame is one tenth of the wait, rounded to even. So "wait 0.25" gives
		// Math.Round(2.5) = 2 frames. The invariant culture makes "0.5" parse the same in every
		// locale.
		if (words.Length == 2 && words [0] == "wait" && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			for (int i = 0; i < Math.Round (seconds * 10) && !Player.Quitting; i++)
				Player.Frame (0.1f);
			return;
		}
		string[] name = words [0].Split ('.');
		// Only a "Type.member" word is looked up, and only types in this assembly without a
		// namespace are found by the bare name.
		Type type = name.Length == 2 ? typeof(Program).Assembly.GetType (name [0]) : null;
		FieldInfo field = type?.GetField (name [1], BindingFlags.Public | BindingFlags.Static);
		MethodInfo method = type?.GetMethod (name [1], BindingFlags.Public | BindingFlags.Instance);
		// Takes the first script of exactly that type on any object, hidden or not.
		MonoBehaviour script = Player.Objects.SelectMany (o => o.Components).OfType<MonoBehaviour> ().FirstOrDefault (c => c.GetType () == type);
		if (field != null && words.Length == 3 && words [1] == "=") {
			// An int field gets the parsed number, and any other field gets the raw word. For
			// example "changC2.hexstring2 = 1E90FF" stores the string. A non-number for an int
			// field throws, and Command prints that as an error.
			field.SetValue (null, field.FieldType == typeof(int) ? int.Parse (words [2]) : (object)words [2]);
		} else if (method != null && script != null && method.GetParameters ().Length == words.Length - 1) {
			// Every argument is parsed as an int, and the count must equal the method's parameter
			// count.
			method.Invoke (script, words.Skip (1).Select (w => (object)int.Parse (w)).ToArray ());
		} else {
			// No frame runs for an unreadable line. Game in the tests writes "mark" after each
			// command and splits the output at this message.
			Console.WriteLine ("can't read \"" + line + "\": type wait S, Class.method [N] for a script of scene " + Player.Scene + ", or Class.field = value");
			return;
		}
		// Each accepted command advances the game by 0.1 s of unscaled time.
		Player.Frame (0.1f);
	}

	/// <summary>
	/// Runs one command, and the first frame of a scene it loads, then prints the calls to the
	/// outside and every change a player would see.
	/// </summary>
	static void Command (Action command)
	{
		Dictionary<string, string> globals = Globals ();
		before = Objects ();
		loaded = false;
		try {
			command ();
			// The extra frame for a loaded scene runs Start and the first Update.
			if (loaded)
				Player.Frame (0);
		} catch (Exception e) {
			// Invoke wraps a script's exception in TargetInvocationException, so the inner message
			// is the one shown.
			Player.Log.Add ("error: " + (e.InnerException ?? e).Message);
		}
		// Output order is the log lines first, then global changes, then object changes.
		Player.Log.ForEach (Console.WriteLine);
		Player.Log.Clear ();
		Print (globals, Globals ());
		Print (before, Objects ());
	}

	/// <summary>
	/// Prints only keys that are new or changed; keys that disappear print nothing. The part after
	/// "|" is dropped, so "Bikes[0]|rotation" prints as "Bikes[0]: rotation 10.0° about …".
	/// </summary>
	static void Print (Dictionary<string, string> was, Dictionary<string, string> now)
	{
		foreach (KeyValuePair<string, string> item in now) {
			if (!was.TryGetValue (item.Key, out string old) || old != item.Value)
				Console.WriteLine (item.Key.Split ('|') [0] + ": " + item.Value);
		}
	}

	static Dictionary<string, string> Globals ()
	{
		Dictionary<string, string> s = new Dictionary<string, string> {
			{ "volume", AudioListener.volume.ToString (CultureInfo.InvariantCulture) },
			{ "time scale", Time.timeScale.ToString (CultureInfo.InvariantCulture) },
			{ "screen sleep", Screen.sleepTimeout == SleepTimeout.NeverSleep ? "never" : "system setting" },
			{ "skybox", RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name },
			{ "ambient sky", RenderSettings.ambientSkyColor.ToString () },
			{ "ambient equator", RenderSettings.ambientEquatorColor.ToString () },
			{ "ambient ground", RenderSettings.ambientGroundColor.ToString () }
		};
		// Each saved pref becomes a key such as "pref Bike2Buy", printed as "pref Bike2Buy: 1".
		foreach (KeyValuePair<string, int> pref in PlayerPrefs.values)
			s ["pref " + pref.Key] = pref.Value.ToString ();
		return s;
	}

	static Dictionary<string, string> Objects ()
	{
		Dictionary<string, string> s = new Dictionary<string, string> ();
		foreach (GameObject o in Player.Objects) {
			string path = o.name;
			// The path walks up the parents, so a wheel prints as "Bikes[0]/wheel1".
			for (Transform p = o.transform.parent; p != null; p = p.parent)
				path = p.gameObject.name + "/" + path;
			s [path] = o.activeSelf ? "shown" : "hidden";
			s [path + "|position"] = "position " + o.transform.position;
			s [path + "|rotation"] = "rotation " + o.transform.rotation;
			// One key per kind of component, so two of the same kind on one object keep only the
			// last.
			foreach (Component c in o.Components) {
				if (c is Text text)
					s [path + "|text"] = "text \"" + text.text + "\"";
				else if (c is Button button)
					s [path + "|button"] = button.interactable ? "enabled" : "disabled";
				else if (c is Camera camera)
					s [path + "|camera"] = "camera path " + camera.renderingPath;
				else if (c is AudioSource audio)
					s [path + "|audio"] = "music " + (audio.enabled ? "on" : "off");
				else if (c is Renderer renderer) {
					s [path + "|shader"] = "shader " + renderer.sharedMaterial.shader.name;
					foreach (KeyValuePair<string, Color> color in renderer.sharedMaterial.colors)
						s [path + "|" + color.Key] = color.Key + " " + color.Value;
				}
			}
		}
		return s;
	}
}
