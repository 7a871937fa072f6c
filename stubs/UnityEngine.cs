// Stand-in for the Unity engine: only the members the game's scripts call, plus the player loop (Player) that runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The player loop: scenes, frames, Invoke timers and coroutines in scaled time, and the log of
	/// calls to the outside.
	/// </summary>
	public static class Player
	{
		public static List<GameObject> Objects = new List<GameObject> ();
		public static List<string> Log = new List<string> ();
		public static bool Quitting;
		public static string Scene;
		/// <summary>
		/// Runs after a scene's builder and before its Awake calls.
		/// </summary>
		public static Action SceneBuilt;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static readonly List<(double due, MonoBehaviour owner, string method, IEnumerator routine)> timers = new List<(double, MonoBehaviour, string, IEnumerator)> ();
		static string pending;
		static double time;

		public static void Register (string scene, Action build)
		{
			builders [scene] = build;
		}

		internal static void Load (string scene)
		{
			if (!builders.ContainsKey (scene))
				throw new InvalidOperationException ("scene " + scene + " is not registered");
			pending = scene;
		}

		static IEnumerable<MonoBehaviour> Running ()
		{
			return Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.Components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
		}

		static void Call (MonoBehaviour owner, string method)
		{
			MethodInfo m = owner.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try {
				m?.Invoke (owner, null);
			} catch (TargetInvocationException e) {
				Log.Add ("exception in " + owner.GetType ().Name + "." + method + ": " + e.InnerException.Message);
			}
		}

		static void Awake (MonoBehaviour b)
		{
			if (!b.awoken) {
				b.awoken = true;
				Call (b, "Awake");
			}
		}

		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Running ().Where (b => !b.started)) {
				Awake (b);
				b.started = true;
				Call (b, "Start");
			}
			foreach (MonoBehaviour b in Running ().Where (b => b.started))
				Call (b, "Update");
			foreach (var t in timers.Where (t => t.due <= time + 1e-6).OrderBy (t => t.due).ToList ()) {
				timers.Remove (t);
				if (t.routine == null)
					Call (t.owner, t.method);
				else
					Step (t.owner, t.routine);
			}
			if (pending != null) {
				Scene = pending;
				pending = null;
				Objects = new List<GameObject> ();
				timers.Clear ();
				builders [Scene] ();
				Log.Add ("scene " + Scene + " loaded");
				SceneBuilt?.Invoke ();
				foreach (MonoBehaviour b in Running ())
					Awake (b);
			}
		}

		internal static void Invoke (MonoBehaviour owner, string method, float seconds)
		{
			timers.Add ((time + seconds, owner, method, null));
		}

		internal static void Step (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				timers.Add ((time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), owner, null, routine));
		}
	}

	public class GameObject
	{
		public string name;
		public string tag;
		bool active = true;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent (typeof(Transform));
			Player.Objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components [0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public IEnumerable<Component> Components { get { return components; } }

		/// <summary>
		/// Only flips the flag. Unity runs Awake, OnEnable or OnDisable on activation; here Awake
		/// waits for the next Frame.
		/// </summary>
		public void SetActive (bool value)
		{
			active = value;
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Returns null for a tag nobody uses, whereas Unity throws for a tag not defined in the
		/// project.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Player.Objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			Player.Invoke (this, methodName, time);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Player.Step (this, routine);
		}

		public static void print (object message)
		{
			Player.Log.Add ("print: " + message);
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field. In Unity position is the world position and follows the parent; here
		/// moving a parent leaves children where they were.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				// Unity removes the transform from its old parent's children and accepts null.
				// Here the old parent keeps it, and null throws.
				parentTransform = value;
				value.children.Add (this);
			}
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		static Quaternion Axis (float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		/// <summary>
		/// As Unity turns: about Z, then X, then Y.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (y, 0, 1, 0) * Axis (x, 1, 0, 0) * Axis (z, 0, 0, 1);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		/// <summary>
		/// The turn as an angle about an axis, so a spin about one axis reads as it is.
		/// </summary>
		public override string ToString ()
		{
			// Unity's Quaternion prints its four components; here the text is angle and axis
			// instead.
			double angle = 2 * Math.Acos (Math.Max (-1, Math.Min (1, w))) * 180 / Math.PI;
			double s = Math.Sqrt (Math.Max (0, 1 - w * w));
			if (s < 1e-5)
				return "0°";
			return string.Format (CultureInfo.InvariantCulture, "{0:F1}° about ({1:F2}, {2:F2}, {3:F2})", angle, x / s, y / s, z / s);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color red { get { return new Color (1, 0, 0, 1); } }

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c)
		{
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public class Shader
	{
		public string name;

		/// <summary>
		/// Unity returns null for a shader name it cannot find; here any name gives a shader.
		/// </summary>
		public static Shader Find (string name)
		{
			return new Shader { name = name };
		}
	}

	public class Material
	{
		public string name;
		public Shader shader = Shader.Find ("Standard");
		public readonly SortedDictionary<string, Color> colors = new SortedDictionary<string, Color> ();

		public Material (string name)
		{
			this.name = name;
		}

		public void SetColor (string name, Color value)
		{
			colors [name] = value;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
	}

	public enum RenderingPath
	{
		UsePlayerSettings,
		VertexLit
	}

	public class Camera : Behaviour
	{
		public RenderingPath renderingPath;
	}

	public class AudioSource : Behaviour
	{
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static Color ambientSkyColor, ambientEquatorColor, ambientGroundColor;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Application
	{
		public static void OpenURL (string url)
		{
			Player.Log.Add ("url: " + url);
		}

		public static void Quit ()
		{
			// Unity closes the app; here the flag only ends Program's input loop.
			Player.Log.Add ("quit");
			Player.Quitting = true;
		}
	}

	/// <summary>
	/// Saved ints, kept in a plain text file (a line "key value" each) so the next launch reads them
	/// back.
	/// </summary>
	public static class PlayerPrefs
	{
		static string file;
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int> ();

		public static string Path {
			get { return file; }
			set {
				file = value;
				values.Clear ();
				if (File.Exists (file)) {
					foreach (string[] pair in File.ReadAllLines (file).Select (l => l.Split (' ')))
						values [pair [0]] = int.Parse (pair [1]);
				}
			}
		}

		public static int GetInt (string key)
		{
			return values.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			// Writes the file on every call. Unity keeps changes in memory until PlayerPrefs.Save
			// or quitting.
			values [key] = value;
			if (file != null)
				File.WriteAllLines (file, values.Select (p => p.Key + " " + p.Value));
		}
	}

	/// <summary>
	/// An Android object: its Java class and what is set on it; a call with no result is reported.
	/// </summary>
	public class AndroidJavaObject
	{
		protected readonly string className;
		readonly List<string> calls = new List<string> ();

		/// <summary>
		/// The constructor arguments are ignored, and no Java object is created.
		/// </summary>
		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
		}

		public T Call<T> (string methodName, params object[] args)
		{
			// Calls nothing in Java: it records the call and returns this same object as T. That
			// works only when T is AndroidJavaObject or a base of it.
			calls.Add (methodName + "(" + string.Join (", ", args) + ")");
			return (T)(object)this;
		}

		public void Call (string methodName, params object[] args)
		{
			Player.Log.Add ("android: " + className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}

		public override string ToString ()
		{
			return className + (calls.Count == 0 ? "" : " [" + string.Join ("; ", calls) + "]");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		public T GetStatic<T> (string fieldName)
		{
			// Unity reads the Java field's value; here a string request gets the qualified field
			// name, and anything else gets a new object named after it.
			string qualified = className + "." + fieldName;
			return (T)(typeof(T) == typeof(string) ? qualified : (object)new AndroidJavaObject (qualified));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string sceneName)
		{
			Player.Load (sceneName);
		}
	}
}
