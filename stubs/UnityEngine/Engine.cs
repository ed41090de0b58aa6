// The host's part of the Unity stand-in: it holds the scene, runs frames as the Unity player does (Awake,
// OnEnable, Start, Update, Invoke and coroutine steps, OnGUI, then a pending level load), keeps the clock and
// takes the player's input. Time and Input are what the scripts read of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static double clock;
		internal static int frameCount;
		internal static string pendingLevel;
		/// <summary>Every line the game logged, in order.</summary>
		public static readonly List<string> log = new List<string>();

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public string method;
			public double due;
			public int dueFrame;
		}

		/// <summary>An empty scene, prefs, input and clock.</summary>
		public static void Reset()
		{
			foreach (GameObject o in scene.ToArray()) Object.Destroy(o);
			routines.Clear();
			log.Clear();
			PlayerPrefs.prefs.Clear();
			clock = 0;
			frameCount = 0;
			pendingLevel = null;
			Application.loadedLevelName = "";
			Time.deltaTime = 0;
			Time.realtimeSinceStartup = 0;
			Input.Clear();
		}

		/// <summary>Takes an object and its children out of the scene, as a prefab: Find doesn't see it and it doesn't run.</summary>
		public static GameObject Prefab(GameObject root)
		{
			scene.Remove(root);
			foreach (Transform child in root.transform.children) Prefab(child.gameObject);
			return root;
		}

		/// <summary>Runs frames of the given length for the given time.</summary>
		public static void Run(float seconds, float frame = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / frame); i > 0; i--) Frame(frame);
		}

		/// <summary>Runs one frame.</summary>
		public static void Frame(float deltaTime = 0.02f)
		{
			frameCount++;
			clock += deltaTime;
			Time.deltaTime = deltaTime;
			Time.realtimeSinceStartup = (float)clock;
			Input.NextFrame();

			foreach (GameObject o in scene.ToArray())
				foreach (MonoBehaviour mb in o.components.OfType<MonoBehaviour>().ToArray())
				{
					if (!o.activeInHierarchy || mb.destroyed) { mb.onEnabled = false; continue; }
					if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
					if (!mb.enabled) mb.onEnabled = false;
					else if (!mb.onEnabled) { mb.onEnabled = true; Call(mb, "OnEnable"); }
				}
			ForEachRunning(mb => !mb.started, mb => { mb.started = true; Call(mb, "Start"); });
			ForEachRunning(mb => mb.started, mb => Call(mb, "Update"));

			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed) { routines.Remove(r); continue; }
				if (clock < r.due - 1e-6 || frameCount < r.dueFrame) continue;
				routines.Remove(r);
				if (r.steps == null) Call(r.owner, r.method);
				else Step(r);
			}
			ForEachRunning(mb => mb.started, mb => Call(mb, "OnGUI"));

			if (pendingLevel != null)
			{
				foreach (GameObject o in scene.ToArray())
				{
					Transform root = o.transform;
					while (root.parent != null) root = root.parent;
					if (!root.gameObject.keep) Object.Destroy(o);
				}
				Application.loadedLevelName = pendingLevel;
				pendingLevel = null;
			}
		}

		static void ForEachRunning(Func<MonoBehaviour, bool> which, Action<MonoBehaviour> call)
		{
			foreach (GameObject o in scene.ToArray())
				foreach (MonoBehaviour mb in o.components.OfType<MonoBehaviour>().ToArray())
					if (o.activeInHierarchy && mb.enabled && !mb.destroyed && which(mb)) call(mb);
		}

		/// <summary>Runs a coroutine to its next yield and schedules the step after it.</summary>
		internal static void Step(Routine r)
		{
			bool more;
			try { more = r.steps.MoveNext(); }
			catch (Exception e) { Debug.LogError(e.ToString()); return; }
			if (!more) return;
			if (r.steps.Current is WaitForSeconds w) r.due = clock + w.seconds;
			else r.dueFrame = frameCount + 1;
			routines.Add(r);
		}

		internal static MethodInfo Find(Type type, string name, int parameters)
		{
			for (Type t = type; t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == parameters) return m;
			return null;
		}

		/// <summary>Calls a script's method by name, as Unity does for its messages; an exception is logged, not thrown.</summary>
		internal static bool Call(MonoBehaviour target, string name, object value = null)
		{
			MethodInfo m = value == null ? null : Find(target.GetType(), name, 1);
			object[] args = m == null ? null : new[] { value };
			m ??= Find(target.GetType(), name, 0);
			if (m == null) return false;
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException.ToString()); }
			return true;
		}

		// The player's input: a press or release shows in the next frame.
		public static void Press(KeyCode key) => Input.pendingDown.Add(key);
		public static void Release(KeyCode key) => Input.pendingUp.Add(key);
		public static void MouseDown() => Input.pendingMouseDown = true;
		public static void MouseUp() => Input.pendingMouseUp = true;
		public static void MoveMouse(float x, float y) => Input.mousePosition = new Vector3(x, y, 0);
		public static void Touch(float x, float y) => Input.pendingTouch = new Vector2(x, y);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Input
	{
		internal static HashSet<KeyCode> pendingDown = new HashSet<KeyCode>(), pendingUp = new HashSet<KeyCode>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static bool pendingMouseDown, pendingMouseUp;
		static bool mouseDown, mouseUp, mouseHeld;
		internal static Vector2? pendingTouch;
		static Touch[] touches = new Touch[0];

		public static Vector3 mousePosition { get; internal set; }

		internal static void NextFrame()
		{
			down = pendingDown; up = pendingUp;
			pendingDown = new HashSet<KeyCode>(); pendingUp = new HashSet<KeyCode>();
			mouseDown = pendingMouseDown; mouseUp = pendingMouseUp;
			mouseHeld = (mouseHeld || mouseDown) && !mouseUp;
			pendingMouseDown = pendingMouseUp = false;
			touches = pendingTouch == null ? new Touch[0] : new[] { new Touch { phase = TouchPhase.Began, position = pendingTouch.Value } };
			pendingTouch = null;
		}

		internal static void Clear()
		{
			pendingDown.Clear(); pendingUp.Clear(); pendingTouch = null;
			pendingMouseDown = pendingMouseUp = mouseHeld = false;
			mousePosition = Vector3.zero;
			NextFrame();
		}

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyDown(string name) => GetKeyDown((KeyCode)Enum.Parse(typeof(KeyCode), name, true));
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase { Began }

	public enum KeyCode { Escape = 27, Space = 32, C = 99, Home = 278, Menu = 319 }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
