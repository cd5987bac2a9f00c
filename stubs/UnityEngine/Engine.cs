// Stand-in for the Unity engine (not the engine): the host's side of it. A builder per scene
// index, one frame at a time, the mouse and keys, and the printed event lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		static readonly List<(GameObject target, float at)> doomed = new List<(GameObject, float)> ();
		internal static int pendingLevel;
		static float time;

		// Where the event lines go.
		public static TextWriter Output = Console.Out;

		// Set once Application.Quit has been called.
		public static bool Quitting { get; internal set; }

		// Destroys every object and forgets the frame's state, as a fresh start of the program.
		public static void Reset () {
			foreach (GameObject target in objects.ToArray ())
				Kill (target);
			doomed.Clear ();
			Physics.Forget ();
			Input.keys.Clear ();
			Input.held = Input.pressed = Input.released = false;
			pendingLevel = -1;
			Application.loadedLevel = -1;
			time = 0;
			Quitting = false;
		}

		public static void Register (int level, Action build) {
			scenes[level] = build;
		}

		public static void MoveMouse (float x, float y) {
			Input.mousePosition = new Vector3 (x, y, 0);
		}

		public static void Button (bool down) {
			Input.held = down;
			Input.pressed = down;
			Input.released = !down;
		}

		public static void Press (KeyCode key) {
			Input.keys.Add (key);
		}

		// Awake, Start, physics, Update, OnGUI, destroys, a pending scene load, then the frame's
		// input is cleared.
		public static void Step () {
			foreach (MonoBehaviour b in Running ().Where (b => !b.awoken)) {
				b.awoken = true;
				Call (b, "Awake", null);
			}
			foreach (MonoBehaviour b in Running ().Where (b => b.enabled && !b.started)) {
				b.started = true;
				Call (b, "Start", null);
			}
			Physics.Step ();
			foreach (MonoBehaviour b in Running ().Where (b => b.enabled && b.started))
				Call (b, "Update", null);
			foreach (MonoBehaviour b in Running ().Where (b => b.enabled && b.started))
				Call (b, "OnGUI", null);
			time += Time.deltaTime;
			foreach (var d in doomed.Where (d => d.at <= time).ToArray ()) {
				doomed.Remove (d);
				Kill (d.target);
			}
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				foreach (GameObject target in objects.Where (g => !g.keep).ToArray ())
					Kill (target);
				scenes[level] ();
				Application.loadedLevel = level;
				Print ("scene " + level);
			}
			Input.keys.Clear ();
			Input.pressed = Input.released = false;
		}

		internal static void Print (string line) {
			Output.WriteLine (line);
		}

		internal static IEnumerable<GameObject> Live () {
			return objects.Where (g => g.activeInHierarchy);
		}

		static IEnumerable<MonoBehaviour> Running () {
			return behaviours.ToArray ().Where (b => !b.destroyed && b.gameObject.activeInHierarchy);
		}

		internal static void DestroyLater (GameObject target, float t) {
			doomed.Add ((target, time + t));
		}

		static void Kill (GameObject target) {
			if (target.destroyed)
				return;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour> ().Where (b => b.awoken).ToArray ()) {
				if (b.enabled && target.activeInHierarchy)
					Call (b, "OnDisable", null);
				Call (b, "OnDestroy", null);
			}
			target.destroyed = true;
			target.components.ForEach (c => c.destroyed = true);
			objects.Remove (target);
			behaviours.RemoveAll (b => ReferenceEquals (b.gameObject, target));
		}

		// Finds the message by name, private ones included, as Unity does. An exception in a
		// script is logged and the frame goes on.
		internal static void Call (MonoBehaviour target, string message, object value) {
			MethodInfo method = target.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try {
				method.Invoke (target, method.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (target.GetType ().Name + "." + message + ": " + e.InnerException);
			}
		}
	}
}
