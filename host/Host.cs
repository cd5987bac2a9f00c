// The engine host's part, over the UnityEngine stand-in: loads the scenes, runs frames and takes
// typed commands as the mouse and keyboard. Not the Unity player.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public class Host {
	readonly TextWriter output;

	public Host (TextWriter output) {
		this.output = output;
		Engine.Output = output;
	}

	static void Main () {
		Host host = new Host (Console.Out);
		host.Start ();
		host.Run (Console.In);
	}

	// Loads the splash and runs frames until the menu has started.
	public void Start () {
		Engine.Reset ();
		Scenes.Register ();
		Application.LoadLevel (0);
		while (Application.loadedLevel != 1)
			Engine.Step ();
		Engine.Step ();
	}

	// One command a line, until the input ends, `quit`, or the game quits.
	public void Run (TextReader input) {
		string line;
		while (!Engine.Quitting && (line = input.ReadLine ()) != null && line.Trim () != "quit")
			Command (line);
	}

	public void Command (string line) {
		string[] words = line.Trim ().Split (' ', 2);
		string rest = words.Length > 1 ? words[1].Trim () : "";
		int frames;
		switch (words[0]) {
		case "at":
			if (Aim (rest))
				Frames (1);
			break;
		case "down":
		case "up":
			Engine.Button (words[0] == "down");
			Frames (1);
			break;
		case "click":
			if (Aim (rest)) {
				Frames (1);
				Command ("down");
				Command ("up");
			}
			break;
		case "esc":
			Engine.Press (KeyCode.Escape);
			Frames (1);
			break;
		case "wait":
			if (int.TryParse (rest, out frames))
				Frames (frames);
			else
				output.WriteLine ("wait takes a number of frames: " + line);
			break;
		case "show":
			Show ();
			break;
		default:
			output.WriteLine ("unknown command: " + line);
			break;
		}
	}

	// Moves the mouse to a screen point "X Y", or to the named active object's screen point.
	bool Aim (string target) {
		string[] xy = target.Split (' ');
		float x, y;
		if (xy.Length == 2 && float.TryParse (xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
			&& float.TryParse (xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) {
			Engine.MoveMouse (x, y);
			return true;
		}
		GameObject found = GameObject.Find (target);
		if (found == null) {
			output.WriteLine ("no active object named " + target);
			return false;
		}
		Vector3 point = Camera.main.WorldToScreenPoint (found.transform.position);
		Engine.MoveMouse (point.x, point.y);
		return true;
	}

	void Frames (int count) {
		for (int i = 0; i < count && !Engine.Quitting; i++)
			Engine.Step ();
	}

	// One line per active object: name, position, rotation and what it has of colour, text,
	// texture and velocity.
	void Show () {
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType (typeof (GameObject))) {
			string line = go.name + " pos " + go.transform.position + " rot " + go.transform.localEulerAngles;
			if (go.renderer != null)
				line += " colour " + go.renderer.material.color;
			TextMesh text = (TextMesh)go.GetComponent (typeof (TextMesh));
			if (text != null)
				line += " text \"" + text.text + "\"";
			if (go.renderer != null && go.renderer.material.mainTexture != null)
				line += " texture " + go.renderer.material.mainTexture.name;
			if (go.rigidbody != null)
				line += " velocity " + go.rigidbody.velocity;
			output.WriteLine (line);
		}
	}
}
