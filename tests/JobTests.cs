/*
 * Each test starts the game with Start or ToRound and then drives it with Do commands ("wait",
 * "click", "over", "mouse", "key", "type"). It checks the text those commands return, often
 * through Last, along with objects reached through Find, All and GameObject.Find and values saved
 * in PlayerPrefs. Serve is called before Start in the tests that reach the update check or the
 * score server. State carries across steps within a test, so each assertion depends on the timing
 * built up by the commands before it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job that the game offers, played from level 0 through the example.
public class JobTests : Play
{
	[Fact]
	public void IntroShowsTheExplosionAndLoadsTheMenuWhenTheSoundEnds()
	{
		Assert.Contains("First run, setting defaults", Start());
		// The logo is still shown at 2.9 seconds and replaced by its explosion by 3.1. Level 0
		// still holds at 4.9 seconds, and Level 1 has loaded by 5.1.
		Assert.Contains("seen: Logo at", Do("wait 2.9"));
		string exploded = Do("wait 0.2");
		Assert.Contains("seen: Logo Explosion(Clone)", exploded);
		Assert.DoesNotContain("seen: Logo at", exploded);
		Assert.Contains("Level 0", Do("wait 1.8"));
		Assert.Contains("Level 1", Do("wait 0.2"));
		Assert.False(Screen.showCursor);
		Assert.Equal(1, PlayerPrefs.GetInt("randSeed"));
		Assert.Equal(1, PlayerPrefs.GetInt("connectToInternet"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("LevelController"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("Score"));
	}

	[Fact]
	public void MainMenuHighlightsEntriesAndStartsARound()
	{
		Start();
		Do("click");
		AudioSource music = Find<AudioSource>("LevelController");
		Assert.True(music.isPlaying);
		// Hovering High turns both the High and Scores entries red, and a bare "over" with no name
		// clears every highlight.
		string over = Last(Do("over High"));
		Assert.Contains("High: High  (red)", over);
		Assert.Contains("Scores: Scores  (red)", over);
		Assert.DoesNotContain("(red)", Last(Do("over")));
		Assert.Contains("Cursor: texture at 300 200", Last(Do("mouse 300 200")));
		Assert.Contains("Level 2", Last(Do("over New Game", "click")));
		Assert.False(music.isPlaying);
		// Quitting with cmd+q resets randSeed to 0, although the first run stored 1.
		Assert.Contains("The game has quit.", Do("key left cmd,q"));
		Assert.Equal(0, PlayerPrefs.GetInt("randSeed"));
	}

	[Fact]
	public void UpdateCheckOpensTheWindowAndCancelStopsLaterChecks()
	{
		Serve(2);
		Start();
		// Serve(2) comes before Start, so the update window is already up when the first click
		// reaches the menu.
		Assert.Contains("Update OK: OK", Last(Do("click")));
		Assert.DoesNotContain("Update OK", Last(Do("over Update Cancel", "click")));
		// Cancel stores checkedUpdate as 1, so a later return from Options shows no window.
		// Setting it back to 0 brings the window back, and its OK quits the game.
		Assert.Equal(1, PlayerPrefs.GetInt("checkedUpdate"));
		Do("over Options", "click", "over OK", "click");
		Assert.DoesNotContain("Update OK", Last(Do("wait 0.1")));
		PlayerPrefs.SetInt("checkedUpdate", 0);
		Do("over Options", "click", "over OK", "click");
		Assert.Contains("The game has quit.", Do("over Update OK", "click"));
	}

	[Fact]
	public void OptionsOkKeepsTheToggleAndTheGameStaysOffline()
	{
		Start();
		Do("click", "over Options");
		Assert.Contains("Checked: [x]", Last(Do("click")));
		// Unchecking Internet and confirming saves connectToInternet as 0. The high-score screen
		// then reports that it cannot connect instead of raising an error.
		Assert.Contains("Unchecked: [ ]", Last(Do("over Internet", "click")));
		string menu = Do("over OK", "click");
		Assert.Contains("Level 1", Last(menu));
		Assert.DoesNotContain("error", menu);
		Assert.Equal(0, PlayerPrefs.GetInt("connectToInternet"));
		Assert.Contains("Names: Cant connect to the | internet.", Last(Do("over High", "click")));
	}

	[Fact]
	public void TurretAimsAndFiresOneRocketPerReload()
	{
		ToRound();
		Transform turret = GameObject.Find("Turret").transform;
		Do("mouse 100 400");
		// Mouse x 100 and 900 lie on opposite sides of the screen, so the turret's y rotation
		// changes sign between them.
		Assert.True(turret.rotation.y < 0);
		Do("mouse 900 400");
		Assert.True(turret.rotation.y > 0);
		// The second click comes inside the reload time and fires nothing. After 0.9 more seconds
		// the reload sound plays and the next click fires.
		Do("wait 0.5", "mouse 512 760", "click", "click");
		ProjectileHit rocket = Assert.Single(All<ProjectileHit>());
		Assert.Equal(150, rocket.rigidbody.velocity.magnitude, 1);
		Do("wait 0.9");
		Assert.True(turret.GetComponent<AudioSource>().isPlaying);
		Do("click");
		Assert.Equal(2, All<ProjectileHit>().Length);
		// The first rocket was fired 25.1 seconds ago and the second 24.2 seconds ago. A rocket's
		// lifetime therefore lies between 24.2 and 25.1 seconds, and the second one is gone at
		// 25.2.
		Do("wait 24.2");
		Assert.Single(All<ProjectileHit>());
		Do("wait 1");
		Assert.Empty(All<ProjectileHit>());
	}

	[Fact]
	public void EnemiesAppearFromBothSidesAndDriveWhileGrounded()
	{
		ToRound();
		Do("wait 5");
		EnemyHit[] vehicles = All<EnemyHit>();
		Assert.Contains(vehicles, v => v.isTank);
		Assert.Contains(vehicles, v => !v.isTank);
		Assert.Contains(vehicles, v => v.transform.position.x < -250);
		Assert.Contains(vehicles, v => v.transform.position.x > 150);
		EnemyHit first = vehicles.First();
		Vector3 before = first.transform.position;
		Do("wait 1");
		Assert.True(Math.Abs(first.transform.position.x - before.x) > 1);
		// Each vehicle drives towards x = -60: one starting at x -300 gives before.x + 60 = -240,
		// so its velocity must be positive.
		Assert.True(Mathf.Sign(first.rigidbody.velocity.x) != Mathf.Sign(before.x + 60));
		MoveEnemy drive = All<MoveEnemy>().First(m => m.transform.parent == first.transform);
		// The drive object is dropped to y -50, and the test expects it to destroy itself within
		// one 0.02-second step.
		drive.transform.position = new Vector3(0, -50, 0);
		Do("wait 0.02");
		Assert.False(drive);
	}

	[Fact]
	public void RocketKillsATankAndLeavesExplosionDecalAndSmoke()
	{
		ToRound();
		GameObject tank = Place(Quiet().tank, -60, 200, 0);
		All<MoveEnemy>().First(m => m.transform.parent == tank.transform).enabled = false;
		// Aiming 5 units above the tank's origin lands the rocket on its body, and MoveEnemy is
		// disabled so the target stays put for the 3-second flight.
		Vector3 aim = Camera.main.WorldToScreenPoint(tank.transform.position + new Vector3(0, 5, 0));
		Do("wait 0.5", "mouse " + aim.x + " " + aim.y, "click", "wait 3");
		Assert.False(tank);
		Assert.Contains(All<DestroyDeadEnemy>(), w => w.gameObject.name == "Dead Tank(Clone)");
		Assert.Equal(250, Find<Score>("Score").score);
		Assert.NotEmpty(All<Explosion>());
		FadeDecal decal = Assert.Single(All<FadeDecal>());
		Assert.Contains(All<Detach>(), smoke => smoke.transform.parent == null && !smoke.particleEmitter.emit);
		// The explosions are gone within 12 seconds, while the decal has only begun to fade. The
		// decal is destroyed within the next 10 seconds.
		Do("wait 12");
		Assert.Empty(All<Explosion>());
		Assert.True(decal.renderer.material.color.a < 1);
		Do("wait 10");
		Assert.False(decal);
	}

	[Fact]
	public void KillsScoreTimesTheModifierAndAFullDialShakesTheCamera()
	{
		ToRound();
		DamageController damage = Find<DamageController>("Combo");
		Score score = Find<Score>("Score");
		damage.KillTank();
		// One tank kill turns the combo dial to 45 degrees and raises the modifier to 3.
		Assert.Contains("Combo Dial: texture at 0 0 turned 45", Last(Do("wait 0.02")));
		Assert.Equal(3, damage.modifier);
		damage.KillTruck();
		Assert.Equal(550, score.score);
		Assert.Contains("Score: 550", Last(Do("wait 0.02")));
		// The score also reaches the query that UtilitiesPlugin builds for the server.
		Assert.Contains("score=550", UtilitiesPlugin.regExURL());
		damage.KillTank();
		Do("wait 0.02");
		Assert.Equal(5, damage.modifier);
		damage.KillTank();
		Do("wait 0.02");
		Assert.Equal(6, damage.modifier);
		// The fourth kill brings the modifier to 6 and shows "Holy Crap", which shakes the Camera
		// Rig off zero for less than a second. Pressing s starts the shake again.
		Assert.Contains("seen: Holy Crap", Last(Do("wait 0.02")));
		Assert.NotEqual(Vector3.zero, GameObject.Find("Camera Rig").transform.position);
		Assert.DoesNotContain("seen: Holy Crap", Last(Do("wait 1")));
		Assert.Equal(Vector3.zero, GameObject.Find("Camera Rig").transform.position);
		Do("key s");
		Assert.NotEqual(Vector3.zero, GameObject.Find("Camera Rig").transform.position);
	}

	[Fact]
	public void RoundCountsDownFromReadyToTheHighScores()
	{
		string ready = Last(ToRound());
		Assert.Contains("Ready: Ready", ready);
		Assert.DoesNotContain("seen: Weather", ready);
		string fire = Last(Do("wait 2.5"));
		Assert.Contains("Fire Text(Clone): Fire!", fire);
		// 2.5 seconds after Ready the Fire text appears and the timer reads 117.
		Assert.Contains("Timer: 117", fire);
		Assert.Contains("Score: 0", fire);
		Assert.DoesNotContain("Fire Text", Last(Do("wait 2")));
		Find<Score>("Score").score = 100;
		// Escape goes back to the menu and resets the score from 100 to 0.
		Assert.Contains("Level 1", Last(Do("key escape")));
		Assert.DoesNotContain("Score:", Last(Do("wait 0.02")));
		Assert.Equal(0, Find<Score>("Score").score);
		PlayerPrefs.SetInt("weather", 1);
		Assert.Contains("seen: Weather", Last(Do("over New Game", "click", "over")));
		// A round lasts between 119.9 and 120.1 seconds from New Game before Level 3, the high
		// scores, loads; lastLevel then reports 2.
		Assert.Contains("Level 2", Last(Do("wait 119.9")));
		Assert.Contains("Level 3", Last(Do("wait 0.2")));
		Assert.Equal(2, Find<LevelController>("LevelController").lastLevel());
	}

	// Ends a round with the given score: the timer runs out.
	protected void EndRound(int score)
	{
		ToRound();
		Find<Score>("Score").score = score;
		// The plugin's score counter is set here as well, because the score shown and sent comes
		// from the plugin rather than from Score.
		UtilitiesPlugin.updateScoreCounter(score.ToString());
		// With only 0.01 seconds left, the 0.04-second wait is enough to end the round.
		Find<GameTime>("Timer").gameTimer = 0.01f;
		Do("wait 0.04");
	}

	[Fact]
	public void HighScoresTakeANameAfterARoundAndShowTheTable()
	{
		Serve(0);
		EndRound(300);
		Assert.Contains("Place: You placed 1st!", Last(Do("wait 0.02")));
		Assert.False(Find<HSOKButton>("OK").enabled);
		// The typed text ends in a backslash and n, and the name is taken without a click on Name
		// OK, unlike Bob's entry below.
		Do("type Ann\\n", "wait 0.1");
		string table = Last(Do("wait 0.1"));
		Assert.Contains("Names: Ann", table);
		Assert.Contains("Scores: 300", table);
		Assert.DoesNotContain("Place:", table);
		Assert.Equal(0, Find<Score>("Score").score);
		Assert.Contains("\n  OK: OK", table);
		EndRound(500);
		Assert.Contains("Place: You placed 1st!", Last(Do("wait 0.02")));
		Do("type Bob", "over Name OK", "click", "wait 0.2");
		string both = Last(Do("wait 0.1"));
		// 500 beats 300, so Bob goes above Ann, and the table is still the same when reopened from
		// the menu.
		Assert.Contains("Names: Bob | Ann", both);
		Assert.Contains("Scores: 500 | 300", both);
		Assert.Contains("Level 1", Last(Do("over OK", "click")));
		Assert.Contains("Names: Bob | Ann", Last(Do("over High", "click", "wait 0.1")));
	}

	[Fact]
	public void UtilitiesPluginBuildsTheQueryThatTheServerStores()
	{
		Serve(0);
		UnityEngine.Random.seed = 0;
		float unseeded = UnityEngine.Random.value;
		// setRandSeed must change the generator; after seed 0 it gives a different first value.
		UtilitiesPlugin.setRandSeed();
		Assert.NotEqual(unseeded, UnityEngine.Random.value);
		UtilitiesPlugin.setDefaultName("Ann & Lee");
		UtilitiesPlugin.updateScoreCounter("350");
		// The space and the ampersand in the name are percent-encoded as %20 and %26, so "&"
		// cannot split the query.
		Assert.Equal("name=Ann%20%26%20Lee&score=350", UtilitiesPlugin.regExURL());
		Assert.Null(new WWW("http://studio.example/cgi-bin/deobfuscate101.rb?" + UtilitiesPlugin.regExURL()).error);
		WWW names = new WWW("http://studio.example/games/display.php?mode=name");
		Assert.Null(names.error);
		Assert.Equal("Ann & Lee", names.text);
	}
}
