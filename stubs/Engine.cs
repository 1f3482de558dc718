// Stand-in for the Unity engine's player loop, not the engine itself. The host (example/ and tests/)
// registers a builder for each scene, loads the first one with Application.LoadLevel, then drives
// frames, keys, taps and the df controls' events, and reads the screen back as text.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Seconds a frame; FixedUpdate runs once a frame.</summary>
		public const float Step = 0.02f;
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<string> drawn = new List<string>();
		static readonly List<Event> events = new List<Event>();

		/// <summary>Empties the world, as at the launch of the game.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) Remove(go);
			routines.Clear();
			events.Clear();
			Time.timeScale = 1;
			Application.levelToLoad = null;
			Application.loadedLevelName = "";
		}

		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			foreach (MonoBehaviour b in Active(false)) { b.started = true; Call(b, "Start"); }
			if (Time.timeScale != 0)
			{
				foreach (MonoBehaviour b in Active(true)) Call(b, "FixedUpdate");
				foreach (GameObject go in objects.ToArray())
				{
					Rigidbody body = go.GetComponent<Rigidbody>();
					if (body != null && go.activeInHierarchy) go.transform.position += body.velocity * Time.deltaTime;
				}
			}
			foreach (MonoBehaviour b in Active(true)) Call(b, "Update");
			foreach (Coroutine c in routines.ToArray())
			{
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { routines.Remove(c); continue; }
				c.wait -= Time.deltaTime;
				if (c.wait > 0) continue;
				if (c.routine.MoveNext()) c.wait = WaitOf(c.routine.Current);
				else routines.Remove(c);
			}
			drawn.Clear();
			events.Add(new Event { type = EventType.Repaint, mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y) });
			foreach (Event e in events.ToArray())
			{
				Event.current = e;
				foreach (MonoBehaviour b in Active(true)) { GUI.angle = 0; Call(b, "OnGUI"); }
			}
			events.Clear();
			Input.key = null;
			Input.mouseDown = false;
			if (Application.levelToLoad != null) Load(Application.levelToLoad);
		}

		public static void Wait(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / Step); i++) Frame();
		}

		/// <summary>A key pressed in the next frame.</summary>
		public static void Key(KeyCode key)
		{
			Input.key = key;
			Frame();
		}

		/// <summary>A touch at (x, y) of the 480x800 screen, y down from the top: pressed in one frame, lifted in the next.</summary>
		public static void Tap(float x, float y)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.mouseDown = true;
			events.Add(new Event { type = EventType.mouseDown, mousePosition = new Vector2(x, y) });
			Frame();
			events.Add(new Event { type = EventType.mouseUp, mousePosition = new Vector2(x, y) });
			Frame();
		}

		/// <summary>
		/// As the df plugin does for a click, press, release or touch on the enabled control found by
		/// name or by a path of names ("cold2/Muavang"): the handler (OnClick, OnMouseDown, OnMouseUp or
		/// OnMultiTouch) is called on every script of the control's object and of each of its parents.
		/// </summary>
		public static bool Control(string path, string handler)
		{
			GameObject go = GameObject.Find(path);
			dfControl control = go == null ? null : go.GetComponent<dfControl>();
			if (control == null || !control.IsEnabled) return false;
			dfMouseEventArgs args = handler == "OnMultiTouch" ? new dfTouchEventArgs() : new dfMouseEventArgs();
			for (Transform t = go.transform; t != null; t = t.parent)
				foreach (Component c in t.gameObject.components.ToArray())
					if (c is MonoBehaviour b) Call(b, handler, control, args);
			return true;
		}

		internal static bool Matches(Transform t, string[] names)
		{
			for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
				if (t == null || t.gameObject.name != names[i]) return false;
			return true;
		}

		/// <summary>What the screen shows, as text: the active objects' controls, texts, textures and positions, then what OnGUI drew.</summary>
		public static string Describe()
		{
			StringBuilder s = new StringBuilder("scene " + Application.loadedLevelName + "\n");
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy) continue;
				string what = "";
				foreach (Component c in go.components)
				{
					if (c is dfLabel l) what += " label \"" + l.Text + "\"" + (l.Font.FontSize != 0 ? " size " + l.Font.FontSize : "");
					else if (c is dfSprite sp) what += " sprite " + sp.SpriteName + (sp.FillAmount != 1 ? " fill " + sp.FillAmount.ToString("0.00") : "");
					else if (c is dfControl) what += " " + c.GetType().Name.Substring(2).ToLower();
					if (c is dfControl d) what += (d.IsEnabled ? "" : " disabled") + (d.RelativePosition.x != 0 || d.RelativePosition.y != 0 ? " at " + (Vector2)d.RelativePosition : "") + (d.ZOrder != 0 ? " z " + d.ZOrder : "");
					if (c is GUIText text) what += " text \"" + text.text + "\" size " + text.fontSize;
					if (c is GUITexture tex) what += " texture " + tex.texture + " tap " + new Vector2(tex.pixelInset.x + tex.pixelInset.width / 2, Screen.height - tex.pixelInset.y - tex.pixelInset.height / 2);
					if (c is Rigidbody body) what += " speed " + body.velocity.z.ToString("0.#");
					if (c is AudioSource audio && audio.isPlaying) what += " music " + audio.clip;
				}
				Transform t = go.transform;
				if (t.position.x != 0 || t.position.y != 0 || t.position.z != 0) what += " position " + t.position;
				if (t.rotation.eulerAngles.y != 0) what += string.Format(" turned {0:0}", t.rotation.eulerAngles.y % 360);
				if (what != "") s.AppendLine((t.parent == null ? "" : t.parent.gameObject.name + "/") + go.name + ":" + what);
			}
			foreach (string d in drawn) s.AppendLine("drawn " + d);
			return s.ToString();
		}

		internal static IEnumerable<MonoBehaviour> Active(bool started)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.destroyed && b.started == started && b.gameObject.activeInHierarchy) yield return b;
		}

		internal static float WaitOf(object current)
		{
			return current is WaitForSeconds w ? w.seconds : 0;
		}

		/// <summary>Calls the script's method of that name, with the arguments or with none; an exception is printed, as the engine logs it.</summary>
		internal static bool Call(MonoBehaviour b, string name, params object[] args)
		{
			for (Type type = b.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int count = m.GetParameters().Length;
					if (m.Name != name || (count != args.Length && count != 0)) continue;
					try { m.Invoke(b, count == 0 ? null : args); }
					catch (TargetInvocationException e) { Console.WriteLine("Exception in " + type.Name + "." + name + ": " + e.InnerException); }
					return true;
				}
			return false;
		}

		static void Load(string level)
		{
			Application.levelToLoad = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.kept) Remove(go);
			Application.loadedLevelName = level;
			Console.WriteLine("-- scene " + level);
			Scenes[level]();
		}

		internal static void Remove(GameObject go)
		{
			go.destroyed = true;
			go.transform.parent = null;
			objects.Remove(go);
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour b) behaviours.Remove(b);
			}
			foreach (Transform child in go.transform) Remove(child.gameObject);
		}
	}
}
