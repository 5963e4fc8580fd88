/*
 * Checks the game's rules and error paths by driving it through the Play helpers. Each test
 * reaches a screen with Start, ToRound or AfterRound, then either sets component fields found by
 * name or issues typed commands through Do. It then asserts on the last printed block or on
 * component state. Tests that call Serve get a working score server on the proxy port, and those
 * that skip it exercise the failure messages.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : Play
{
	[Fact]
	public void ComboBandsGiveTheModifierAndTheLaterBandWinsAtAnEdge()
	{
		ToRound();
		DamageController damage = Find<DamageController>("Combo");
		// Each pair is a combo value and the modifier expected after one 0.02 second frame
		// recomputes it.
		foreach (var band in new[] { (5f, 1), (20f, 2), (50f, 3), (90f, 4), (120f, 5), (170f, 6) })
		{
			damage.combo = band.Item1;
			Do("wait 0.02");
			Assert.Equal(band.Item2, damage.modifier);
		}
		// A combo that eases back to exactly 36 is in both the second and the third band.
		float start = 36f;
		// Finds the smallest start whose one-frame ease, start minus a third of the Hermite step,
		// does not fall below 36, so the frame lands exactly on 36.
		while (start - damage.Hermite(0, start, Time.deltaTime * 0.01f) / 3 < 36f)
		{
			start = MathF.BitIncrement(start);
		}
		damage.combo = start;
		Do("wait 0.02");
		Assert.Equal(36f, damage.combo);
		Assert.Equal(3, damage.modifier);
		damage.combo = 170;
		damage.KillTank();
		Do("wait 0.02");
		Assert.True(damage.combo < 170);
	}

	// Arrives at the high scores from a round with the given score.
	private string AfterRound(int score)
	{
		// Sets the last level and score, then loads level 3, the high scores; the wait lets the
		// screen print.
		Find<LevelController>("LevelController").lastLevel(2);
		Find<Score>("Score").score = score;
		UtilitiesPlugin.updateScoreCounter(score.ToString());
		Application.LoadLevel(3);
		return Last(Do("wait 0.04"));
	}

	[Fact]
	public void PlaceTakesItsOrdinalAndOutsideTheTopOkOnlyCloses()
	{
		Serve(0);
		Start();
		Do("click");
		// Posts 30 scores, P0 through P29, from 1000 down to 710 in steps of 10.
		for (int i = 0; i < 30; i++)
		{
			Assert.Null(new WWW("http://studio.example/cgi-bin/deobfuscate101.rb?name=P" + i + "&score=" + (1000 - 10 * i)).error);
		}
		foreach (var place in new[] { (1, "1st"), (2, "2nd"), (3, "3rd"), (11, "11th"), (12, "12th"), (13, "13th"), (21, "21st"), (22, "22nd") })
		{
			// 1005 - 10 * (n - 1) sits 5 above the nth posted score; for n = 11 that is 905,
			// between P9's 910 and P10's 900, so 11th.
			Assert.Contains("Place: You placed " + place.Item2 + "!", AfterRound(1005 - 10 * (place.Item1 - 1)));
		}
		// Cancel on the name entry closes it and leaves only the OK button.
		string closed = Last(Do("over Name Cancel", "click"));
		Assert.DoesNotContain("Place:", closed);
		Assert.Contains("OK: OK", closed);
		// 745 is below P24's 760, the 25th score, so it is outside the top 25 and no name entry is
		// offered.
		string outside = AfterRound(745);
		Assert.Contains("Place: Your score was | not in the top 25.", outside);
		Assert.DoesNotContain("Name Cancel", outside);
		// OK outside the top only closes, and the score stays 745.
		Assert.DoesNotContain("Place:", Last(Do("over Name OK", "click", "wait 0.1")));
		Assert.Equal(745, Find<Score>("Score").score);
	}

	[Fact]
	public void NameEditingIgnoresEmptyInputCapsTheLengthAndSubmitsOnEnter()
	{
		Serve(0);
		Start();
		Do("click");
		AfterRound(400);
		// Backspace and Enter on an empty name are ignored, so the place line is still shown.
		Assert.Contains("Place: You placed 1st!", Last(Do("type \\b", "type \\n", "wait 0.1")));
		// 16 letters are typed and only the first 12 are kept.
		Assert.Contains("Name: ABCDEFGHIJKL", Last(Do("type ABCDEFGHIJKLMNOP")));
		Assert.Contains("Name: ABCDEFGHIJK", Last(Do("type \\b")));
		// Enter submits, and the Z typed after it does not reach the saved name.
		Do("type \\nZ", "wait 0.1");
		Assert.Contains("Names: ABCDEFGHIJK", Last(Do("wait 0.1")));
		Assert.DoesNotContain("Exception", Do());
	}

	[Fact]
	public void OptionsCancelRestoresTheValueFromWhenTheScreenOpened()
	{
		Start();
		// Three clicks on Internet toggle the saved value from 1 to 0.
		Do("click", "over Options", "click", "over Internet", "click", "click", "click");
		Assert.Equal(0, PlayerPrefs.GetInt("connectToInternet"));
		Assert.Contains("Level 1", Last(Do("over Cancel", "click")));
		Assert.Equal(1, PlayerPrefs.GetInt("connectToInternet"));
	}

	[Fact]
	public void UpdateCheckOpensNothingOnAFailedRequestOrTheSameVersion()
	{
		Start();
		// Without Serve, the update request on the first click fails.
		string failed = Do("click");
		Assert.Contains("There was an error loading the update URL", failed);
		Assert.DoesNotContain("Update OK", failed);
		// With the server up, returning through Options and OK still prints no Update OK.
		Serve(1);
		Assert.DoesNotContain("Update OK", Do("over Options", "click", "over OK", "click"));
	}

	[Fact]
	public void HighScoresShowTheirErrorsWithoutTheServer()
	{
		Start();
		Assert.Contains("Names: Error Loading Scores", Last(Do("click", "over High", "click", "wait 0.1")));
		Assert.Contains("Place: Error Loading place", AfterRound(100));
	}

	[Fact]
	public void ContactHalfDrivesOnlyOnAFrameWhenARollerTouchesTheLevel()
	{
		MoveEnemy move = null;
		Collider ground = null;
		// Builds a one-tank level whose single wheel collider is both rollers; at y -5 it spans -6
		// to -4 and overlaps the ground slab's -6.5 to -4.5.
		Application.levelBuilder = level =>
		{
			GameObject body = new GameObject("Body");
			body.transform.parent = new GameObject("Holder").transform;
			body.AddComponent<Rigidbody>();
			move = body.AddComponent<MoveEnemy>();
			move.isTank = true;
			GameObject wheels = new GameObject("Wheels");
			wheels.transform.parent = body.transform;
			wheels.transform.localPosition = new Vector3(0, -5, 0);
			move.myWheelsTouch = wheels.AddComponent<WheelsTouch>();
			move.myWheelsTouch.frontRoller = move.myWheelsTouch.backRoller = wheels.AddComponent<Collider>();
			move.myWheelsTouch.frontRoller.size = new Vector3(4, 2, 4);
			ground = new GameObject("Ground").AddComponent<Collider>();
			ground.size = new Vector3(100, 2, 100);
			ground.transform.position = new Vector3(0, -5.5f, 0);
		};
		Application.Begin(0);
		// Two frames pass with theLevel unset, so no force is applied.
		Application.Frame();
		Application.Frame();
		Assert.Equal(Vector3.zero, move.rigidbody.velocity);
		move.myWheelsTouch.theLevel = ground;
		// With the level set, one overlapping frame adds 55 * deltaTime of speed.
		Application.Frame();
		Assert.Equal(55 * Time.deltaTime, move.rigidbody.velocity.magnitude, 4);
		// isTouching is already false after the frame.
		Assert.False(move.myWheelsTouch.isTouching);
		// Dropping the ground to -50 ends the overlap, so the next frame leaves the velocity
		// unchanged.
		ground.transform.position = new Vector3(0, -50, 0);
		Vector3 velocity = move.rigidbody.velocity;
		Application.Frame();
		Assert.Equal(velocity, move.rigidbody.velocity);
		// Two points in one contact share the force.
		move.myWheelsTouch.isTouching = true;
		ContactPoint point = new ContactPoint { normal = Vector3.up };
		move.gameObject.SendMessage("OnCollisionStay", new Collision { contacts = new[] { point, point } }, SendMessageOptions.DontRequireReceiver);
		Assert.Equal(55 * Time.deltaTime, (move.rigidbody.velocity - velocity).magnitude, 4);
	}

	[Fact]
	public void VehiclesDieOnScreenInFastCrashesWithoutPointsAndInBlasts()
	{
		ToRound();
		EnemyAI ai = Quiet();
		// Tanks 20 apart close at 10 each, trucks close slowly, and the pair at x -590 is off
		// screen.
		GameObject[] fast = { Place(ai.tank, -90, 150, 10), Place(ai.tank, -70, 150, -10) };
		GameObject[] slow = { Place(ai.truck, -82, 250, 2), Place(ai.truck, -70, 250, -2) };
		GameObject[] unseen = { Place(ai.tank, -590, 150, 10), Place(ai.tank, -570, 150, -10) };
		Do("wait 1");
		Assert.All(fast, v => Assert.False(v));
		Assert.All(slow.Concat(unseen), v => Assert.True(v));
		Assert.Equal(0, Find<Score>("Score").score);
		ProjectileHit rocket = (ProjectileHit)Find<FireRayCast>("Turret").projectile.GetComponent(typeof(ProjectileHit));
		// An explosion on a slow truck kills it for 200 points and leaves a dead-truck wreck.
		UnityEngine.Object.Instantiate(rocket.explosion, slow[0].transform.position, Quaternion.identity);
		Do("wait 0.02");
		Assert.False(slow[0]);
		Assert.Equal(200, Find<Score>("Score").score);
		Assert.Contains(All<DestroyDeadEnemy>(), w => w.gameObject.name == "Dead Truck(Clone)");
		// Two bodies in one blast are each pushed for the whole half second.
		GameObject[] pushed = { Place(ai.tank, -300, 150, 0), Place(ai.tank, -300, 170, 0) };
		// The blast is centred between two tanks; their velocity still changes between 0.3 and 0.4
		// seconds.
		UnityEngine.Object.Instantiate(rocket.explosion, new Vector3(-300, 30, 160), Quaternion.identity);
		Do("wait 0.3");
		Vector3 velocity = pushed[0].rigidbody.velocity;
		Do("wait 0.1");
		Assert.NotEqual(velocity, pushed[0].rigidbody.velocity);
	}

	[Fact]
	public void LowQualityRemovesEffectsAndDecals()
	{
		// Quality 0 drops decals at once, stops blast emission and hides the Holy Crap effect.
		Start(0);
		Do("click", "over New Game", "click", "over");
		ProjectileHit rocket = (ProjectileHit)Find<FireRayCast>("Turret").projectile.GetComponent(typeof(ProjectileHit));
		GameObject blast = (GameObject)UnityEngine.Object.Instantiate(rocket.explosion, new Vector3(0, 4, 200), Quaternion.identity);
		GameObject decal = (GameObject)UnityEngine.Object.Instantiate(rocket.decal, new Vector3(0, 9, 200), Quaternion.identity);
		Find<DamageController>("Combo").holyCrapParticles.startEmit();
		string shown = Last(Do("wait 0.02"));
		Assert.False(decal);
		Assert.False(blast.GetComponent(typeof(ParticleEmitter)) is ParticleEmitter { emit: true });
		Assert.DoesNotContain("seen: Holy Crap", shown);
		// The blast object itself is gone after 1.5 seconds.
		Do("wait 1.5");
		Assert.False(blast);
	}

	[Fact]
	public void MouseCursorGivesWayToTheSystemCursorOutsideFullScreen()
	{
		// Outside full screen no Cursor object exists and the system cursor is shown.
		Screen.fullScreen = false;
		Start();
		Do("click", "wait 0.02");
		Assert.Null(GameObject.Find("Cursor"));
		Assert.True(Screen.showCursor);
	}
}
