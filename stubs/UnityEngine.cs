// Stand-in for the Unity engine (namespace UnityEngine), not the engine itself: only the members that
// the game, the example and the tests call. Engine.cs runs the scripts frame by frame; nothing is
// rendered: GUI calls, GUIText and GUITexture only record what would be drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return string.Format("({0:0.#}, {1:0.#})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + new Vector3(b.x - a.x, b.y - a.y, b.z - a.z) * Mathf.Clamp01(t); }
		public override string ToString() { return string.Format("({0:0.#}, {1:0.#}, {2:0.#})", x, y, z); }
	}

	/// <summary>Keeps only the Euler angles: nothing here turns vectors.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Matrix4x4
	{
		/// <summary>
		/// Ignores its arguments and returns an empty matrix, where Unity builds the translation,
		/// rotation and scale matrix.
		/// </summary>
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4(); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return string.Format("({0:0},{1:0} {2:0}x{3:0})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Clamp01(float f) { return Math.Max(0, Math.Min(1, f)); }
		public static float MoveTowards(float current, float target, float maxDelta)
		{
			return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
		}
	}

	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here: any other object fails the cast, where Unity's
			// Instantiate also accepts a component.
			GameObject copy = ((GameObject)original).Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		/// <summary>
		/// Removes at once, where Unity delays the destruction until after the current frame's
		/// Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			else Engine.Remove((GameObject)obj);
		}
		/// <summary>
		/// Casts to GameObject, so passing a component throws, where Unity keeps that component's
		/// object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				if (type == typeof(GameObject)) found.Add(go);
				else foreach (Component c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only sets the flag: no OnEnable or OnDisable runs, unlike Unity.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		/// <summary>Awake runs at once, as the engine does for an active object.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) { Engine.behaviours.Add(b); Engine.Call(b, "Awake"); }
			return c;
		}
		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (c.GetType().Name == type) return c;
			return null;
		}
		/// <summary>Looks in this object and its active children, depth first.</summary>
		public T GetComponentInChildren<T>() where T : class
		{
			if (!activeInHierarchy) return null;
			T found = GetComponent<T>();
			foreach (Transform child in transform)
				if (found == null) found = child.gameObject.GetComponentInChildren<T>();
			return found;
		}
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b) received |= Engine.Call(b, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
		/// <summary>An active object by name, or by a path of names ("cold2/Muavang").</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects) if (go.activeInHierarchy && Engine.Matches(go.transform, name.Split('/'))) return go;
			return null;
		}

		/// <summary>Copies the object with its components (field by field) and its children.</summary>
		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.active = active;
			copy.transform.parent = parent;
			foreach (Component c in components)
			{
				if (c is Transform) { copy.transform.position = transform.position; continue; }
				Component cc = c.Copy();
				cc.gameObject = copy;
				copy.components.Add(cc);
				if (cc is MonoBehaviour b) { b.started = false; Engine.behaviours.Add(b); Engine.Call(b, "Awake"); }
			}
			foreach (Transform child in transform) child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
		internal Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Transform : Component, IEnumerable
	{
		/// <summary>
		/// A plain field: moving a parent leaves its children's positions unchanged, unlike Unity's
		/// world position.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
		public void Rotate(float x, float y, float z) { rotation.eulerAngles += new Vector3(x, y, z); }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		/// <summary>Runs the routine up to its first yield now, then on in each frame after Update.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) Engine.routines.Add(new Coroutine { owner = this, routine = routine, wait = Engine.WaitOf(routine.Current) });
			// Returns null, where Unity returns a Coroutine handle.
			return null;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wait;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Camera : Component
	{
		public float depth;
		/// <summary>The first active camera of the scene.</summary>
		public static Camera main
		{
			get
			{
				// Ignores tags, where Unity's Camera.main is the first enabled camera tagged
				// MainCamera.
				foreach (Object c in FindObjectsOfType(typeof(Camera))) return (Camera)c;
				return null;
			}
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>Plays nothing: it records the name of each clip it is asked to play.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		public readonly List<string> played = new List<string>();
		public void PlayOneShot(AudioClip c) { played.Add(c.name); }
		public void Play() { isPlaying = true; played.Add(clip.name); }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>A blank placeholder: only its name and size.</summary>
	public class Texture2D : Object
	{
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Font : Object
	{
	}

	public class GUITexture : Component
	{
		public Texture2D texture;
		public Color color;
		/// <summary>Screen pixels, y up.</summary>
		public Rect pixelInset;
		/// <summary>
		/// Returns only the inset, where Unity also applies the object's transform position and
		/// scale.
		/// </summary>
		public Rect GetScreenRect() { return pixelInset; }
	}

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
	}

	public enum TextAnchor { MiddleLeft, MiddleCenter }

	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding = new RectOffset();
	}

	public enum EventType { mouseDown, mouseUp, mouseDrag, Repaint }

	public class Event
	{
		public static Event current;
		public EventType type;
		/// <summary>GUI points, y down.</summary>
		public Vector2 mousePosition;
	}

	/// <summary>Draws nothing: in the repaint pass it records what would be drawn, for Engine.Describe.</summary>
	public static class GUI
	{
		internal static float angle;
		public static int depth;
		public static Color color;
		/// <summary>
		/// Stores nothing: the getter gives an empty matrix and the setter only clears the recorded
		/// rotation, unlike Unity, which keeps the matrix set.
		/// </summary>
		public static Matrix4x4 matrix { get { return new Matrix4x4(); } set { angle = 0; } }

		static void Draw(string what, Rect r)
		{
			if (Event.current.type == EventType.Repaint)
				Engine.drawn.Add(what + " " + r + (angle != 0 ? string.Format(" turned {0:0}", angle) : ""));
		}
		public static bool Button(Rect r, Texture2D image)
		{
			Draw("button " + image, r);
			return Event.current.type == EventType.mouseUp && r.Contains(Event.current.mousePosition);
		}
		public static void Label(Rect r, string text, GUIStyle style) { Draw("label \"" + text + "\"", r); }
		public static void DrawTexture(Rect r, Texture2D image) { Draw("texture " + image, r); }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot) { GUI.angle += angle; }
	}

	public static class Screen
	{
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
		public static int sleepTimeout;
		/// <summary>
		/// Does nothing, unlike Unity: the screen stays 480x800.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen) { }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static KeyCode? key;
		internal static bool mouseDown;
		/// <summary>Screen pixels, y up.</summary>
		public static Vector3 mousePosition;
		public static bool GetKeyDown(KeyCode k) { return key == k; }
		/// <summary>
		/// Reports only button 0, where Unity tracks each mouse button.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Application
	{
		internal static string levelToLoad;
		public static string loadedLevelName = "";
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { levelToLoad = name; }
		/// <summary>
		/// Only prints, where Unity closes the player.
		/// </summary>
		public static void Quit() { Console.WriteLine("Application.Quit"); }
	}

	public static class Handheld
	{
		/// <summary>
		/// Only prints, where Unity vibrates the device.
		/// </summary>
		public static void Vibrate() { Console.WriteLine("Handheld.Vibrate"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Keeps its keys in PlayerPrefs.txt in the working folder, one "key=value" a line.</summary>
	public static class PlayerPrefs
	{
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, string> values = Load();

		static Dictionary<string, string> Load()
		{
			Dictionary<string, string> read = new Dictionary<string, string>();
			if (System.IO.File.Exists(File))
				foreach (string line in System.IO.File.ReadAllLines(File))
					read[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
			return read;
		}
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue) { return HasKey(key) ? int.Parse(values[key]) : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value.ToString(); }
		public static string GetString(string key, string defaultValue) { return HasKey(key) ? values[key] : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); Save(); }
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values) lines.Add(kv.Key + "=" + kv.Value);
			System.IO.File.WriteAllLines(File, lines);
		}
	}
}
