/*
 * Plays each feature of the game end to end through the host's text commands, then checks the
 * printed lines, scene numbers, prefs and object state. Each test builds on Game: Start resets the
 * prefs and points and runs up to the menu, Level loads a scene through AutoFade, and Run returns
 * only what its own commands printed. Because of that, each expected array matches exactly those
 * commands' output, in order.
 */
using UnityEngine;
using Xunit;

// One test a job, through the host's scenes and commands.
public class Jobs : Game {
	[Fact]
	public void SplashShowsItsTextureSwitchesTheMusicAndLoadsTheMenu () {
		// The splash prints its scene, music and texture before the menu's scene 1, and the array
		// must match in that order.
		Assert.Equal (new[] { "scene 0", "music NewMusic", "texture LoadingScreen", "scene 1" }, Start ());
		Assert.NotNull (SplashScreen.GetInstance ());
	}

	[Fact]
	public void TheFirstMusicObjectSurvivesSceneLoadsAndCopiesGo () {
		Start ();
		Level (2);
		// Assert.Single checks that loading scene 2 did not add a second music object next to the
		// menu's.
		Assert.Single (Object.FindObjectsOfType (typeof (admob)));
		Assert.Equal ("NewMusic", admob.GetInstance ().audio.clip.name);
	}

	[Fact]
	public void MenuStartShowsTheSavedProgressAndBall () {
		// COLOR 2 gives a blue ball and SIZE 3 sets its scale and label; LEVEL2 reveals button 2,
		// while the missing LEVEL3 keeps button 3 hidden.
		Start (("COINS", 25), ("SCORE", 150), ("MUZICA", 1), ("SUNET", 1), ("LEVEL2", 1),
			("COLOR0", 1), ("COLOR", 2), ("SIZE1", 1), ("SIZE", 3));
		Assert.Equal ("25", Text ("CoinsText"));
		Assert.Equal ("highest score 150", Text ("ScoreText"));
		Assert.NotNull (Find ("2"));
		Assert.Null (Find ("3"));
		Assert.Equal ("muzica_on", Find ("Muzica").renderer.material.mainTexture.name);
		Assert.Equal ("sunet_on", Find ("Sunet").renderer.material.mainTexture.name);
		Assert.Equal (Color.blue, Find ("Ball").renderer.material.color);
		Assert.Equal (3, Find ("Ball").transform.localScale.x);
		Assert.Equal ("Size3", Text ("SizeText"));
	}

	[Fact]
	public void PlaySwingsTheCameraToTheLevelButtons () {
		Start ();
		Run ("click Play", "wait 150");
		// The (int) cast truncates the yaw, and precision 0 rounds positions to whole units, so
		// small leftovers of the camera's movement don't fail the test.
		Assert.Equal (10, (int)Yaw ());
		Assert.Equal (-3, Camera ().x, 0);
		Assert.Equal (-14, Camera ().z, 0);
	}

	[Fact]
	public void LevelButtonsLoadTheirScenes () {
		Start ();
		Assert.Contains ("scene 2", Run ("click Play", "wait 150", "click 1"));
		// Starting again with SCORE 2000 makes the SpaceButton usable and LEVEL2.3 unlocks its
		// button; button 2.3 switches the music, then loads scene 19.
		Start (("SCORE", 2000), ("LEVEL2.3", 1));
		Assert.Equal (new[] { "music stopped", "music SpaceSoundtrack", "scene 19" },
			Run ("click SpaceButton", "wait 220", "click 2.3"));
	}

	[Fact]
	public void TheShopPricesAndSellsTheNextColour () {
		Start ();
		// With no coins saved, one DreaptaCuloare click from the default colour shows magenta at
		// cost 10, which can't be paid.
		Run ("click Customize", "wait 140", "click DreaptaCuloare");
		Assert.Equal (Color.magenta, Find ("Ball").renderer.material.color);
		Assert.Equal ("cost 10", Text ("CostText"));
		Assert.Equal (new[] { "label Not enough coins!" }, Run ("click SaveText"));
		// 15 coins cover the cost of 10 and leave 5; once the colour is bought, its cost reads 0.
		PlayerPrefs.SetInt ("COINS", 15);
		Run ("click SaveText");
		Assert.Equal (1, PlayerPrefs.GetInt ("COLOR"));
		Assert.Equal ("5", Text ("CoinsText"));
		Assert.Equal ("cost 0", Text ("CostText"));
	}

	[Fact]
	public void TheMusicSwitchPlaysAndStopsTheMusic () {
		Start ();
		// Music is off on a fresh start, so the first click plays it and the second stops it and
		// writes MUZICA 0.
		Assert.Equal (new[] { "music NewMusic" }, Run ("click Muzica"));
		Assert.Equal ("muzica_on", Find ("Muzica").renderer.material.mainTexture.name);
		Assert.Equal (new[] { "music stopped" }, Run ("click Muzica"));
		Assert.Equal (0, PlayerPrefs.GetInt ("MUZICA"));
	}

	[Fact]
	public void TheSoundSwitchTurnsTheButtonSoundOn () {
		Start ();
		// With sound off, the Customize click prints nothing; after Sunet is switched on, the same
		// click plays SunetButon.
		Assert.Empty (Run ("click Customize", "click Sunet"));
		Assert.Equal ("sunet_on", Find ("Sunet").renderer.material.mainTexture.name);
		Assert.Equal (new[] { "sound SunetButon" }, Run ("click Customize"));
	}

	[Fact]
	public void TheSpaceViewAndItsBackChain () {
		Start ();
		Run ("click SpaceButton", "wait 220");
		Assert.Equal (278, (int)Yaw ());
		Assert.Equal (18, Camera ().x, 0);
		// Each esc steps one view back: from the space view to the level buttons at yaw 10, then
		// to the main view at yaw 330.
		Run ("esc", "wait 110");
		Assert.Equal (10, (int)Yaw ());
		Run ("esc", "wait 220");
		Assert.Equal (330, (int)Yaw ());
		Assert.Equal (-24, Camera ().x, 0);
	}

	[Fact]
	public void BackReturnsOrQuits () {
		Start ();
		// Here click 10 10 works as the back button, taking the level buttons back to the main
		// view.
		Run ("click Play", "wait 150", "click 10 10", "wait 150");
		Assert.Equal (330, (int)Yaw ());
		Start ();
		// With nothing open on the main view, esc quits and sets Engine.Quitting.
		Assert.Equal (new[] { "quit" }, Run ("esc", "wait 5"));
		Assert.True (Engine.Quitting);
	}

	[Fact]
	public void FacebookOpensThePage () {
		Start ();
		Assert.Equal (new[] { "url https://www.facebook.com/pages/ExampleStudio/000000000000000" }, Run ("click Facebook"));
	}

	[Fact]
	public void ThePaddleCarriesTheBallAndLaunchesItOnRelease () {
		Start ();
		Level (2);
		// While the pointer is held down, the paddle carries the ball and the camera to x 5; the
		// ball stays still until up gives it a z speed of 20.
		Run ("at 500 300", "down");
		Assert.Equal (5, Find ("Paddle").transform.position.x, 2);
		Assert.Equal (5, Find ("Ball").transform.position.x, 2);
		Assert.Equal (5, Camera ().x, 2);
		Assert.Equal (0, Find ("Ball").rigidbody.velocity.z);
		Run ("up");
		Assert.Equal (20, Find ("Ball").rigidbody.velocity.z);
	}

	[Fact]
	public void CratesBreakOnTheThirdHitOrWhenLeavingTheArea () {
		Start (("SUNET", 1));
		Level (2);
		// SUNET 1 makes each break print Distrus; after the click, Crate4 is gone and Crate1 has
		// changed colour but still stands.
		Assert.Equal (new[] { "sound Distrus" }, Run ("click 400 300", "wait 80"));
		Assert.Null (Find ("Crate4"));
		Assert.Equal (new Color (169f / 255f, 162f / 255f, 155f / 255f), Find ("Crate1").renderer.material.color);
		// The next break removes Crate1, spawns an explosion, raises the score to 20 and leaves
		// contor_cutii at 2.
		Assert.Equal (new[] { "sound Distrus" }, Run ("wait 20"));
		Assert.Null (Find ("Crate1"));
		Assert.NotNull (Find ("Explosion(Clone)"));
		Assert.Equal ("Score 20", Text ("Score"));
		Assert.Equal (2, Info ().contor_cutii);
	}

	[Fact]
	public void TheLeftWallSendsTheBallLeft () {
		Start ();
		Level (2);
		Run ("click Stanga", "wait 50");
		Assert.Equal (-20, Find ("Ball").rigidbody.velocity.x);
	}

	[Fact]
	public void ClearingALevelSavesAndLoadsTheNext () {
		Start ();
		Level (2);
		// [^1] takes the last printed line, the next scene once every crate is broken; clearing
		// saves LEVEL2 and a SCORE of 40.
		Assert.Equal ("scene 3", Run ("click 400 300", "wait 700")[^1]);
		Assert.Equal (1, PlayerPrefs.GetInt ("LEVEL2"));
		Assert.Equal (40, PlayerPrefs.GetInt ("SCORE"));
	}

	[Fact]
	public void LosingEveryBallOffersMenuAndAgain () {
		Start ();
		Level (2);
		// Three balls sent left by Stanga are all lost, which ends the game: the Score label reads
		// Menu, Again reloads scene 2 and the label loads scene 1.
		for (int i = 0; i < 3; i++)
			Run ("click Stanga", "wait 80");
		Assert.Equal ("Menu", Text ("Score"));
		Assert.NotNull (Find ("GameOver"));
		Assert.Equal (new[] { "scene 2" }, Run ("click Again"));
		for (int i = 0; i < 3; i++)
			Run ("click Stanga", "wait 80");
		Assert.Equal (new[] { "scene 1" }, Run ("click Score"));
	}

	[Fact]
	public void EscapeInTheSecondSetBringsBackTheNormalMusic () {
		Start ();
		Level (17);
		// Leaving level 17 in the second set switches the music back to NewMusic before scene 1.
		Assert.Equal (new[] { "music stopped", "music NewMusic", "scene 1" }, Run ("esc"));
	}

	[Fact]
	public void TheMenuLabelTurnsRedUnderThePointer () {
		Start ();
		Level (2);
		for (int i = 0; i < 3; i++)
			Run ("click Stanga", "wait 80");
		// The at command moves the pointer over the label without clicking; moving it away turns
		// the label white again.
		Run ("at Score");
		Assert.Equal (Color.red, Find ("Score").renderer.material.color);
		Run ("at 700 100");
		Assert.Equal (Color.white, Find ("Score").renderer.material.color);
	}

	[Fact]
	public void TheIntroCameraRisesAndBacksAway () {
		Start ();
		Level (2);
		Run ("wait 100");
		// After the wait the intro camera has reached y 20 and z -26, and has disabled itself.
		Assert.Equal (20, Camera ().y, 0);
		Assert.Equal (-26, Camera ().z, 0);
		Assert.False (((intro_camera)UnityEngine.Camera.main.GetComponent ("intro_camera")).enabled);
	}

	[Fact]
	public void TheLightFollowsTheBall () {
		Start ();
		Level (2);
		Run ("click 400 300", "wait 10");
		Assert.Equal (Find ("Ball").transform.position, Find ("BallLight").transform.position);
		// The ball starts at z -8, so this check shows it moved and the light kept up with it, not
		// just that both began at the same place.
		Assert.NotEqual (-8, Find ("BallLight").transform.position.z);
	}

	[Fact]
	public void SceneChangesGoThroughAutoFade () {
		Start ();
		Assert.Equal (new[] { "scene 7" }, Level (7));
		// Without AutoFade, esc changes nothing and scene 7 stays loaded, so scene changes depend
		// on that object.
		Object.Destroy (Find ("AutoFade"));
		Run ("wait 1", "esc", "wait 1");
		Assert.Equal (7, Application.loadedLevel);
	}
}
