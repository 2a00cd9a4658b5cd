// Stand-in for the Unity engine: the frame loop and scenes by build order, time, input, saved values
// (kept in memory) and sound volume. The host registers a builder for each scene in place of scene files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wake;
			public int frame;
		}

		public static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<string> order = new List<string> ();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		internal static string next;
		static List<Routine> routines = new List<Routine> ();
		static double time;
		static int frames;

		/// <summary>
		/// Adds a scene at the next build index.
		/// </summary>
		public static void Register (string name, Action build)
		{
			order.Add (name);
			builders [name] = build;
		}

		public static GameObject Find (string name)
		{
			return scene.Find (g => g.name == name);
		}

		public static void Load (string name)
		{
			scene.Clear ();
			routines.Clear ();
			next = null;
			Application.loadedLevelName = name;
			Application.loadedLevel = order.IndexOf (name);
			builders [name] ();
		}

		/// <summary>
		/// One frame: Start then Update for each enabled script of an active object, then the coroutines
		/// go on; a level loaded during the frame takes its place at the end.
		/// </summary>
		public static void Frame (KeyCode? down = null, KeyCode? up = null, params Touch[] touches)
		{
			frames++;
			Input.down = down;
			Input.up = up;
			Input.touches = touches;
			Time.deltaTime = Time.timeScale / 60;
			time += Time.deltaTime;
			var live = scene.Where (g => g.activeSelf).SelectMany (g => g.GetComponents<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
			foreach (var b in live)
				if (!b.started) {
					b.started = true;
					b.Call ("Start");
				}
			foreach (var b in live)
				b.Call ("Update");
			var waiting = routines;
			routines = new List<Routine> ();
			foreach (var r in waiting) {
				if (!r.owner.gameObject.activeSelf)
					continue;
				if (r.frame == frames || r.wake > time)
					routines.Add (r);
				else
					Step (r);
			}
			Input.down = Input.up = null;
			Input.touches = new Touch [0];
			if (next != null)
				Load (next);
		}

		internal static void Run (MonoBehaviour owner, IEnumerator steps)
		{
			Step (new Routine { owner = owner, steps = steps, frame = frames });
		}

		// A coroutine waits for the next frame, or for WaitForSeconds of game time.
		static void Step (Routine r)
		{
			if (!r.steps.MoveNext ())
				return;
			var wait = r.steps.Current as WaitForSeconds;
			r.wake = wait == null ? 0 : time + wait.seconds;
			routines.Add (r);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Escape,
		RightArrow
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector3 position;
	}

	/// <summary>
	/// The keys and touches that the host gives for the current frame.
	/// </summary>
	public static class Input
	{
		internal static KeyCode? down, up;
		internal static Touch[] touches = new Touch [0];

		public static int touchCount { get { return touches.Length; } }

		public static bool GetKeyDown (KeyCode key)
		{
			return down == key;
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return up == key;
		}

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (string name)
		{
			Engine.next = name;
		}

		public static void LoadLevel (int index)
		{
			Engine.next = Engine.order [index];
		}

		// There is no store here: the address is printed.
		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			ints.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
