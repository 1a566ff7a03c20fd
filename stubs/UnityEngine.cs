// A plain stand-in of the Unity engine, not the engine itself: only the types and members that the
// scripts in src/ call, and the frame loop (Engine) that host/ drives in the engine's place. There
// is no renderer: GUI calls record what would be drawn, in screen pixels, and events print a line.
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

	public class Texture : Object { }

	public class AudioClip : Object { }

	public class Animator : Object { }

	public class GUIStyle : Object { }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	// Rotation is left out: the scripts only translate and scale.
	public struct Matrix4x4
	{
		internal Vector3 position, scale;

		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) => new Matrix4x4 { position = position, scale = scale };
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		public override string ToString() => $"{x:0.##},{y:0.##} {width:0.##}x{height:0.##}";
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new List<GameObject>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}

		/// <summary>
		/// Inactive objects are found too here; Unity's GameObject.Find returns only active ones.
		/// </summary>
		public static GameObject Find(string name) => all.Find(o => o.name == name);

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			component.Call("Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			if (value != activeSelf)
				Console.WriteLine(name + " active " + value);
			activeSelf = value;
		}

		public void SendMessage(string methodName, object value = null)
		{
			// A component without the method is skipped silently; Unity's SendMessage by default
			// logs an error when no component receives it.
			foreach (var component in components.ToList())
				component.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public AudioSource audio => gameObject.GetComponent<AudioSource>();

		internal void Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public void Translate(Vector3 translation) => position += translation;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component { }

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + clip.name);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		List<(string method, float time)> invokes = new List<(string, float)>();

		public static void print(object message) => Console.WriteLine(message);

		public void Invoke(string methodName, float time) => invokes.Add((methodName, Engine.time + time));

		internal void RunInvokes()
		{
			var due = invokes.FindAll(i => i.time <= Engine.time);
			invokes.RemoveAll(i => i.time <= Engine.time);
			foreach (var i in due)
				Call(i.method);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// A fixed 0.02 s per frame times timeScale, not Unity's measured frame time.
		/// </summary>
		public static float deltaTime => Engine.step * timeScale;
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		// What the frame drew, and the frame's touch in screen pixels.
		public static List<string> shown = new List<string>();
		public static Vector3? touch;

		static Rect Map(Rect r) => new Rect(r.x * matrix.scale.x + matrix.position.x, r.y * matrix.scale.y + matrix.position.y, r.width * matrix.scale.x, r.height * matrix.scale.y);

		public static void DrawTexture(Rect position, Texture image) => shown.Add("texture " + image.name + " at " + Map(position));

		/// <summary>
		/// Label ignores its style here, and Button records the style's name instead of its text,
		/// unlike Unity, which draws the text.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) => shown.Add("label \"" + text + "\" at " + Map(position));

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			position = Map(position);
			shown.Add("button " + style.name + " at " + position);
			if (touch == null || !position.Contains(touch.Value))
				return false;
			touch = null;
			return true;
		}
	}

	public static class Application
	{
		internal static string level;

		public static void LoadLevel(string name)
		{
			Console.WriteLine("load level " + name);
			level = name;
		}

		public static void OpenURL(string url) => Console.WriteLine("open URL " + url);
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Console.WriteLine("activity indicator " + style);

		public static void StartActivityIndicator() => Console.WriteLine("activity indicator started");
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		/// <summary>
		/// Kept in memory only and lost when the process ends, unlike Unity's PlayerPrefs, which
		/// persists to disk; a missing key gives 0 in both.
		/// </summary>
		public static int GetInt(string key) => ints.GetValueOrDefault(key);

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	// Not the engine's API: the frame loop that the host drives in the engine's place.
	public static class Engine
	{
		public const float step = 0.02f;
		public static float time;
		public static Action<string> build;
		public static List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();

		public static void Touch(GameObject a, GameObject b, string methodName)
		{
			a.SendMessage(methodName, b.GetComponent<Collider>());
			b.SendMessage(methodName, a.GetComponent<Collider>());
		}

		// One frame: Start where due, trigger stays, Update, due invokes, then OnGUI. A level
		// loaded during the frame replaces every object at its end and runs its first frame.
		public static void Frame()
		{
			time += Time.deltaTime;
			var live = GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in live.Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (var (a, b) in contacts.ToList())
				Touch(a, b, "OnTriggerStay");
			live.ForEach(b => b.Call("Update"));
			live.ForEach(b => b.RunInvokes());
			GUI.shown.Clear();
			live.ForEach(b => b.Call("OnGUI"));
			GUI.touch = null;
			if (Application.level == null)
				return;
			var level = Application.level;
			Application.level = null;
			GameObject.all.Clear();
			contacts.Clear();
			build(level);
			Frame();
		}
	}
}
