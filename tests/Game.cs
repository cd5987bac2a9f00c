using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in engine is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Drives the host as a player would; each test starts it afresh.
public abstract class Game {
	readonly StringWriter output = new StringWriter ();
	readonly Host host;

	protected Game () {
		host = new Host (output);
	}

	// Empty prefs but the test's own, no points carried over, then the host up to the menu.
	protected string[] Start (params (string key, int value)[] prefs) {
		PlayerPrefs.DeleteAll ();
		foreach (var (key, value) in prefs)
			PlayerPrefs.SetInt (key, value);
		Scor.puncte = 0;
		int from = output.GetStringBuilder ().Length;
		host.Start ();
		return Lines (from);
	}

	// Runs the commands; returns the lines they printed.
	protected string[] Run (params string[] commands) {
		int from = output.GetStringBuilder ().Length;
		foreach (string command in commands)
			host.Command (command);
		return Lines (from);
	}

	// From the menu, a level through its AutoFade, as the level buttons load one.
	protected string[] Level (int level) {
		GameObject.Find ("AutoFade").SendMessage ("LoadLevel", level);
		return Run ("wait 2");
	}

	string[] Lines (int from) {
		return output.ToString ().Substring (from).Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	protected static GameObject Find (string name) {
		return GameObject.Find (name);
	}

	protected static string Text (string name) {
		return ((TextMesh)Find (name).GetComponent (typeof (TextMesh))).text;
	}

	protected static Vector3 Camera () {
		return UnityEngine.Camera.main.transform.position;
	}

	protected static float Yaw () {
		return UnityEngine.Camera.main.transform.localEulerAngles.y;
	}

	protected static info Info () {
		return (info)UnityEngine.Camera.main.GetComponent ("info");
	}
}
