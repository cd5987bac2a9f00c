/*
 * Pins down the rules behind the game's features: the prefs a first run writes, the score needed
 * for the second set, shop prices, the back chain, level saving, restarts and ball counting. Tests
 * reach each branch by setting state directly, through prefs, Scor.puncte, Info's counters or
 * destroyed crates, instead of playing it out.
 */
using UnityEngine;
using Xunit;

// The rules and branches the jobs rest on.
public class Rules : Game {
	[Fact]
	public void AFirstRunWritesTheDefaultsAndHidesLockedLevels () {
		// Only LEVEL5 is preset, so button 5 shows while button 2 stays hidden: each button
		// follows its own key.
		Start (("LEVEL5", 1));
		foreach (string key in new[] { "LEVEL1", "COLOR0", "MASS1", "MASS", "SIZE1", "SIZE" })
			Assert.Equal (1, PlayerPrefs.GetInt (key));
		foreach (string key in new[] { "COINS", "COLOR", "SCORE", "COLOR1", "COLOR5", "MASS5", "SIZE5" })
			Assert.True (PlayerPrefs.HasKey (key) && PlayerPrefs.GetInt (key) == 0, key);
		Assert.NotNull (Find ("1"));
		Assert.Null (Find ("2"));
		Assert.NotNull (Find ("5"));
		Assert.Equal ("muzica_off", Find ("Muzica").renderer.material.mainTexture.name);
		Assert.Equal (Color.red, Find ("Ball").renderer.material.color);
	}

	[Fact]
	public void OnlyAScoreOf2000ShowsTheSecondSetAndGrantsItsFirstLevel () {
		// A score of 1999 is one short, so there is no SpacePage and no LEVEL2.1; at 2000 only 2.1
		// is granted and shown.
		Start (("SCORE", 1999));
		Assert.Null (Find ("SpacePage"));
		Assert.False (PlayerPrefs.HasKey ("LEVEL2.1"));
		Start (("SCORE", 2000));
		Assert.Equal (1, PlayerPrefs.GetInt ("LEVEL2.1"));
		Assert.NotNull (Find ("2.1"));
		Assert.Null (Find ("2.2"));
	}

	[Fact]
	public void TheShopSumsTheUnownedTiersAndStepsOnePastTheLastBought () {
		Start (("COINS", 3));
		// Two DreaptaMasa clicks reach 2 kg; stepping the size as well raises the cost to 24, and
		// stepping it back leaves the mass cost of 4.
		Run ("click Customize", "wait 140", "click DreaptaMasa", "click DreaptaMasa");
		Assert.Equal ("2 kg", Text ("WeightText"));
		Run ("click DreaptaSize");
		Assert.Equal ("cost 24", Text ("CostText"));
		Run ("click StangaSize");
		Assert.Equal ("cost 4", Text ("CostText"));
		Assert.Equal (new[] { "label Not enough coins!" }, Run ("click SaveText"));
		// With 4 coins the cost of 4 is paid exactly, leaving 0 and saving MASS 2 and MASS2; the
		// next step shows 3 kg at cost 6.
		PlayerPrefs.SetInt ("COINS", 4);
		Run ("click SaveText", "click DreaptaMasa");
		Assert.Equal ((0, 2, 1), (PlayerPrefs.GetInt ("COINS"), PlayerPrefs.GetInt ("MASS"), PlayerPrefs.GetInt ("MASS2")));
		Assert.Equal ("3 kg", Text ("WeightText"));
		Assert.Equal ("cost 6", Text ("CostText"));
	}

	[Fact]
	public void TheBackButtonFollowsTheBackChainAndQuitsWhenNothingIsOpen () {
		Start ();
		Meniu meniu = (Meniu)Find ("Meniu").GetComponent ("Meniu");
		// After one back from the space view butonspace is 2, and after the next it is 0 with play
		// and back set; only a fresh start quits on back.
		Run ("click SpaceButton", "click 10 10");
		Assert.Equal (2, meniu.butonspace);
		Run ("click 10 10");
		Assert.Equal ((0, true, true), (meniu.butonspace, meniu.play, meniu.back));
		Assert.DoesNotContain ("quit", Run ("click 10 10"));
		Start ();
		Assert.Equal (new[] { "quit" }, Run ("click 10 10"));
	}

	// Clears level n by breaking its crates, as the ball would.
	string[] Clear (int level) {
		// Destroying every MetalCrate ends the level as the ball breaking them would, and the wait
		// lets the level save and load the next scene.
		Level (level);
		foreach (MetalCrate crate in Object.FindObjectsOfType (typeof (MetalCrate)))
			Object.Destroy (crate.gameObject);
		return Run ("wait 2");
	}

	[Fact]
	public void ALevelSavesTheNextLevelsKeyAndTheLastOfEachSetReturnsToTheMenu () {
		Start ();
		// Clearing a scene saves the key of the button for the next scene: scene 5 saves LEVEL5
		// for scene 6, and scene 18 saves LEVEL2.3 for scene 19. Scenes 16 and 25 end their sets
		// and go back to scene 1; 25 saves SCORE 3000 but no level key.
		Assert.Equal ("scene 6", Clear (5)[^1]);
		Assert.Equal (1, PlayerPrefs.GetInt ("LEVEL5"));
		Assert.Equal ("scene 19", Clear (18)[^1]);
		Assert.Equal (1, PlayerPrefs.GetInt ("LEVEL2.3"));
		Assert.Equal ("scene 1", Clear (16)[^1]);
		Scor.puncte = 3000;
		Assert.Equal ("scene 1", Clear (25)[^1]);
		Assert.Equal (3000, PlayerPrefs.GetInt ("SCORE"));
		Assert.False (PlayerPrefs.HasKey ("LEVEL25") || PlayerPrefs.HasKey ("LEVEL2.10"));
	}

	[Fact]
	public void AgainRestartsFromTheLevelsStartingPointsAndMenuFromZero () {
		Start ();
		// With 50 points going into level 3, the score reaches 60, yet Again restores 50 and three
		// balls; setting contor_mingii to 0 forces the game over.
		Scor.puncte = 50;
		Level (3);
		Run ("wait 80");
		Assert.Equal ("Score 60", Text ("Score"));
		Info ().contor_mingii = 0;
		Run ("wait 1", "click Again", "wait 1");
		Assert.Equal ((3, 50), (Application.loadedLevel, Scor.puncte));
		Assert.Equal (3, Info ().contor_mingii);
		Assert.Equal (0, Paddle.initial);
		Info ().contor_mingii = 0;
		// The Score label returns to scene 1 and resets the points to 0.
		Run ("wait 1", "click Score");
		Assert.Equal ((1, 0), (Application.loadedLevel, Scor.puncte));
	}

	[Fact]
	public void WithSoundOffCratesBreakSilently () {
		Start ();
		Level (2);
		// Without SUNET a break prints nothing but still adds 10.
		Assert.Empty (Run ("wait 80"));
		Assert.Equal ("Score 10", Text ("Score"));
	}

	[Fact]
	public void ALostBallComesBackUntilTheLastOne () {
		Start ();
		Level (2);
		Ball ball = (Ball)Find ("Ball").GetComponent ("Ball");
		Run ("click Stanga", "wait 80");
		// Losing a ball with more left lowers the count and puts the ball back at (0, 1, -8), at
		// rest; with the count set to 1, the next loss ends the game with Paddle.initial 2.
		Assert.Equal ((2, false, 0), (Info ().contor_mingii, ball.gameover, Paddle.initial));
		Assert.Equal (new Vector3 (0, 1, -8), ball.transform.position);
		Assert.Equal (new Vector3 (0, 0, 0), ball.rigidbody.velocity);
		Assert.Null (Find ("Again"));
		Info ().contor_mingii = 1;
		Run ("click Stanga", "wait 80");
		Assert.Equal ((0, true, 2), (Info ().contor_mingii, ball.gameover, Paddle.initial));
		Assert.NotNull (Find ("Again"));
		// Later waits leave the count at 0.
		Run ("wait 10");
		Assert.Equal (0, Info ().contor_mingii);
	}

	[Fact]
	public void EscapeInTheFirstSetLeavesTheMusicAlone () {
		Start ();
		// Level 16 is in the first set, so esc prints only the scene change, with no music switch.
		Level (16);
		Assert.Equal (new[] { "scene 1" }, Run ("esc"));
	}
}
