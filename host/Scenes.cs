// The inspector's part: builds each scene's objects with the tags, components and values that
// the scripts look up. Unity scenes are not written; clips, textures and the font are named
// placeholders.
using System;
using UnityEngine;

static class Scenes {
	// The menu camera's views once settled: x, z and yaw. Each view's objects stand in a band
	// of heights of its own, so that no view's objects hide another's.
	static readonly float[] start = { -24, -3, 330 }, play = { -3, -14, 10 }, shop = { -50, 1, 28 }, space = { 18, 9, 278 };
	static readonly Vector3 one = new Vector3 (1, 1, 1), two = new Vector3 (2, 2, 2);

	public static void Register () {
		Engine.Register (0, Splash);
		Engine.Register (1, Menu);
		for (int level = 2; level <= 25; level++)
			Engine.Register (level, Level);
	}

	static void Splash () {
		GameObject camera = Make ("Main Camera", "MainCamera", new Vector3 (0, 0, -10));
		camera.AddComponent<Camera> ();
		SplashScreen splash = camera.AddComponent<SplashScreen> ();
		splash.LoadingScreen = new Texture2D { name = "LoadingScreen" };
		splash.NewMusic = Clip ("NewMusic");
		Music ();
	}

	// The music object; admob keeps the first one across scene loads.
	static void Music () {
		GameObject ambianta = Make ("Ambianta", "Ambianta", new Vector3 (0, 0, 0));
		ambianta.AddComponent<AudioSource> ();
		ambianta.AddComponent<admob> ();
	}

	static void Menu () {
		GameObject camera = Make ("Main Camera", "MainCamera", new Vector3 (start[0], 0, start[1]));
		camera.transform.localEulerAngles = new Vector3 (0, start[2], 0);
		camera.AddComponent<Camera> ();

		string[] buttons = { "Play", "Customize", "SpaceButton", "Facebook", "Muzica", "Sunet" };
		for (int i = 0; i < buttons.Length; i++)
			Box (buttons[i], buttons[i], InView (start, -12.5f + 5 * i, 10), two);
		foreach (string name in new[] { "Play", "Customize", "Muzica", "Sunet" })
			GameObject.Find (name).AddComponent<Renderer> ();
		Text ("ScoreText", InView (start, -8, 5), "");
		Text ("CoinsText", InView (start, 8, 5), "");

		for (int i = 1; i <= 15; i++)
			Box (i.ToString (), "Untagged", InView (play, -10 + 5 * ((i - 1) % 5), 7 - 3 * ((i - 1) / 5)), two);

		string[] rows = { "Culoare", "Masa", "Size" }, texts = { "ColorText", "WeightText", "SizeText" };
		for (int i = 0; i < 3; i++) {
			Box ("Stanga" + rows[i], "Untagged", InView (shop, -8, -1 - 3 * i), two);
			Text (texts[i], InView (shop, 0, -1 - 3 * i), "");
			Box ("Dreapta" + rows[i], "Untagged", InView (shop, 8, -1 - 3 * i), two);
		}
		GameObject.FindWithTag ("ColorText").AddComponent<Renderer> ();
		Box ("SaveText", "SaveText", InView (shop, 0, -10), two).AddComponent<Renderer> ();
		Text ("CostText", InView (shop, -8, -10), "");
		GameObject ball = Make ("Ball", "Ball", InView (shop, 12, -4));
		ball.AddComponent<Rigidbody> ();
		ball.AddComponent<Renderer> ();

		GameObject page = Make ("SpacePage", "Untagged", InView (space, 0, -13));
		for (int i = 1; i <= 9; i++)
			Box ("2." + i, "Untagged", InView (space, -15 + 3 * i, -13), two).transform.parent = page.transform;

		GameObject meniu = Make ("Meniu", "Untagged", new Vector3 (0, 0, 0));
		meniu.AddComponent<AudioSource> ();
		Meniu script = meniu.AddComponent<Meniu> ();
		script.SunetButon = Clip ("SunetButon");
		script.SpaceSoundtrack = Clip ("SpaceSoundtrack");
		script.style = new GUIStyle ();
		script.img_muzica_on = new Texture2D { name = "muzica_on" };
		script.img_muzica_off = new Texture2D { name = "muzica_off" };
		script.img_sunet_on = new Texture2D { name = "sunet_on" };
		script.img_sunet_off = new Texture2D { name = "sunet_off" };
		script.font = new Font { name = "font" };
		Make ("AutoFade", "Untagged", new Vector3 (0, 0, 0)).AddComponent<AutoFade> ();
		Music ();
	}

	// Scenes 2-25 share one layout: the ball runs along z between the paddle and the crates.
	static void Level () {
		GameObject camera = Make ("Main Camera", "MainCamera", new Vector3 (0, 6, -12));
		camera.transform.localEulerAngles = new Vector3 (60, 0, 0);
		camera.AddComponent<Camera> ();
		camera.AddComponent<info> ();
		camera.AddComponent<intro_camera> ();
		// Built before the paddle, so Scor aims its clicks before the paddle's drag moves the camera.
		GameObject score = Box ("Score", "Untagged", new Vector3 (-10, 5, -10), new Vector3 (4, 1, 1));
		score.collider.enabled = false;
		score.AddComponent<Renderer> ();
		Scor scor = score.AddComponent<Scor> ();
		scor.scor = score.AddComponent<TextMesh> ();
		scor.scor.text = "Score 0";
		scor.bAgain = Box ("Again", "Untagged", new Vector3 (4, 5, -10), new Vector3 (4, 1, 1));
		scor.bGameOver = Make ("GameOver", "Untagged", new Vector3 (0, 8, -10));
		scor.bAgain.SetActive (false);
		scor.bGameOver.SetActive (false);
		scor.normal_ambianta = Clip ("NewMusic");
		score.AddComponent<Score_button> ();
		Box ("Floor", "Untagged", new Vector3 (0, -0.5f, 0), new Vector3 (60, 1, 80));
		Box ("Paddle", "Untagged", new Vector3 (0, 1, -9.5f), new Vector3 (4, 1, 1)).AddComponent<Paddle> ();
		GameObject ball = Box ("Ball", "Ball", new Vector3 (0, 1, -8), one);
		ball.AddComponent<Rigidbody> ();
		ball.AddComponent<Ball> ().boundary = new Boundary { min = new Vector2 (-15, -11), max = new Vector2 (15, 26) };

		GameObject explosion = Make ("Explosion", "Untagged", new Vector3 (0, 0, 0));
		explosion.SetActive (false);
		AudioClip distrus = Clip ("Distrus");
		Vector3[] crates = { new Vector3 (0, 1, 0), new Vector3 (0, 1, 3), new Vector3 (0, 1, 6), new Vector3 (12, 1, 15) };
		for (int i = 1; i <= crates.Length; i++) {
			GameObject crate = Box ("Crate" + i, "Untagged", crates[i - 1], one);
			crate.AddComponent<Renderer> ();
			crate.AddComponent<Rigidbody> ();
			MetalCrate script = crate.AddComponent<MetalCrate> ();
			script.explosion = explosion;
			script.distrus = distrus;
		}
		// The fourth crate slides toward the right edge, as a push would move it, and leaves the
		// crates' area.
		GameObject.Find ("Crate4").rigidbody.velocity = new Vector3 (2, 0, 0);
		Box ("Stanga", "Untagged", new Vector3 (-9, 1, 12), new Vector3 (4, 1, 1)).AddComponent<Stanga> ().Ball = ball;
		Box ("Back wall", "Untagged", new Vector3 (0, 1, 24), new Vector3 (30, 1, 1));

		FollowTransform follow = Make ("BallLight", "Untagged", ball.transform.position).AddComponent<FollowTransform> ();
		follow.targetTransform = ball.transform;
		follow.faceForward = true;
		Make ("AutoFade", "Untagged", new Vector3 (0, 0, 0)).AddComponent<AutoFade> ();
	}

	// A point 20 units ahead of a menu view, a to its right and b up.
	static Vector3 InView (float[] view, float a, float b) {
		double yaw = view[2] * Math.PI / 180;
		return new Vector3 (view[0] + (float)(20 * Math.Sin (yaw) + a * Math.Cos (yaw)), b,
			view[1] + (float)(20 * Math.Cos (yaw) - a * Math.Sin (yaw)));
	}

	static GameObject Make (string name, string tag, Vector3 position) {
		GameObject go = new GameObject (name) { tag = tag };
		go.transform.position = position;
		return go;
	}

	// An object with a box collider of that size.
	static GameObject Box (string name, string tag, Vector3 position, Vector3 size) {
		GameObject go = Make (name, tag, position);
		go.transform.localScale = size;
		go.AddComponent<Collider> ();
		return go;
	}

	static void Text (string tag, Vector3 position, string text) {
		Make (tag, tag, position).AddComponent<TextMesh> ().text = text;
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}
}
