/*
 * A stand-in for Unity: the engine's loop (Host, the stand-in's own), and Time, Application, Debug,
 * PlayerPrefs, Screen and Input with the members that src/ calls, plus setters for the host's part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's part (the stand-in's own): the scene, its frames, prefabs and a reset.</summary>
	public static class Host
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<GameObject> pendingDestroy = new List<GameObject>();
		internal static Action pendingLoad;

		/// <summary>A GameObject kept out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab (string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>Empties the scene, time, screen, input, prefs and level.</summary>
		public static void Reset ()
		{
			scene.Clear();
			pendingDestroy.Clear();
			pendingLoad = null;
			Time.time = 0;
			Screen.width = 720;
			Screen.height = 1280;
			Input.Reset();
			PlayerPrefs.prefs.Clear();
			Application.loadedLevelName = "";
			Application.loadedLevel = 0;
		}

		public static void Frames (int count, Action physics = null)
		{
			for (int i = 0; i < count; i++)
				Frame(physics);
		}

		/// <summary>Start on components not yet started, then FixedUpdate, then the host's physics messages, then Update; then pending Destroy calls and level load.</summary>
		public static void Frame (Action physics = null)
		{
			foreach (var c in Live())
				if (!c.started) {
					c.started = true;
					Call(c, "Start", null);
				}
			foreach (var c in Live())
				if (c.started)
					Call(c, "FixedUpdate", null);
			physics?.Invoke();
			foreach (var c in Live())
				if (c.started)
					Call(c, "Update", null);
			while (pendingDestroy.Count > 0) {
				var g = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				g.destroyed = true;
				scene.Remove(g);
				pendingDestroy.AddRange(scene.Where(o => o.transform.parent == g.transform));
			}
			if (pendingLoad != null) {
				pendingLoad();
				pendingLoad = null;
				scene.Clear();
			}
			Input.mouseDown = false;
			Time.time += Time.deltaTime;
		}

		private static IEnumerable<Component> Live ()
		{
			foreach (var g in scene.ToList())
				foreach (var c in g.components.ToList())
					if (g.activeSelf && g.components.Contains(c))
						yield return c;
		}

		/// <summary>Calls a method by name, whatever its access, with 0 or 1 parameter; false when there is none.</summary>
		internal static bool Call (Component c, string name, object value)
		{
			var m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			if (m == null)
				return false;
			try {
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime = 0.02f;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (string name)
		{
			Host.pendingLoad = () => loadedLevelName = name;
		}

		public static void LoadLevel (int index)
		{
			Host.pendingLoad = () => loadedLevel = index;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static int GetInt (string key)
		{
			return prefs.TryGetValue(key, out var v) ? v : 0;
		}

		public static void SetInt (string key, int value)
		{
			prefs[key] = value;
		}
	}

	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
	}

	public enum KeyCode
	{
		None = 0, Space = 32, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276
	}

	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended, Canceled
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The setters (SetKey, PressMouse, touches, acceleration) are the host's part.</summary>
	public static class Input
	{
		private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static bool mouseDown;

		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;

		internal static void Reset ()
		{
			held.Clear();
			mouseDown = false;
			touches = new Touch[0];
			acceleration = new Vector3(0, 0, 0);
		}

		public static void SetKey (KeyCode key, bool down)
		{
			if (down)
				held.Add(key);
			else
				held.Remove(key);
		}

		/// <summary>A press of the primary button, seen by GetMouseButtonDown(0) in the next frame only.</summary>
		public static void PressMouse ()
		{
			mouseDown = true;
		}

		public static bool GetKey (KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKey (string name)
		{
			return Enum.TryParse(name, true, out KeyCode key) && held.Contains(key);
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseDown;
		}

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index)
		{
			return touches[index];
		}
	}
}
