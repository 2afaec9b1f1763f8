/*
 * Plays the game only through Program.Load, Program.Command and Program.Show, and sets the game
 * behaviours' public fields between frames to force a state. The stubs keep static state from test
 * to test (the object list, Time.time, Ads.Instance and the saved ints), so each test that plays
 * starts with Program.Load, whose level load removes every unparented object not kept on load. A
 * "wait S" runs S times 60 frames, rounded, so "wait 1.6" is 96 frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// A game as it is played, through the levels that the program builds and its typed commands.
public class GameTests
{
	// The game with its wheel held still, once throws are let through.
	static level StillGame()
	{
		Program.Load("game");
		level game = Object.FindObjectsOfType<level>()[0];
		// Load builds the level at the end of its frame, so the game's behaviours have not yet run
		// Start, and fields set here are in place before their first Start and Update.
		game._speedTarget = 0;
		game._speedIncrement = 0;
		Program.Command("wait 1.6");
		return game;
	}

	// Clicks on the object's point on the screen, offset pixels to the right.
	static void ClickOn(Transform aim, int offset = 0)
	{
		// The camera sits at z 10, turned 180 degrees about y, with orthographicSize 5, so one
		// world unit is 80 pixels and x is mirrored: the first target at world (0, 2.8) lands on
		// pixel 240, 2.8 * 80 + 400 = 624.
		Vector3 point = Camera.main.WorldToScreenPoint(aim.position);
		Program.Command("click " + (Mathf.Round(point.x) + offset) + " " + Mathf.Round(point.y));
	}

	[Fact]
	public void IntroOpensStartWhereOnlyALateTapOpensGame()
	{
		Program.Load("intro");
		// Three frames after intro loads, the level is already start; Show gives only the name
		// because start makes no labels or colliders.
		Program.Command("wait 0.05");
		Assert.Equal("start", Program.Show());
		Program.Command("click 240 400");
		Program.Command("wait 1");
		Assert.Equal("start", Program.Show());
		Program.Command("click 240 400");
		Program.Command("wait 0.05");
		Assert.StartsWith("game\ntries: 5\nscore: 0\nlevel: Level 1\nwheel at 240 480\ntarget at 240 624", Program.Show());
	}

	[Fact]
	public void UnreadableCommandRunsNoFrame()
	{
		float time = Time.time;
		// A click needs two numbers and a wait needs one that parses, so both lines return false
		// before any frame runs and Time.time stays put.
		Assert.False(Program.Command("click 240"));
		Assert.False(Program.Command("wait a second"));
		Assert.Equal(time, Time.time);
	}

	[Fact]
	public void ClickThrowsOneDartFromTheBottomToThePointWithinDelay()
	{
		level game = StillGame();
		ClickOn(game._targets.Find("target"));
		dart thrown = Object.FindObjectsOfType<dart>().Single();
		Assert.Equal(-0.2f, thrown.transform.position.y);
		Program.Command("wait 0.4");
		// A second click while the first dart is still under way adds no dart; after 0.6 s in all,
		// the dart rests on the target's world point (0, 2.8).
		Program.Command("click 240 480");
		Program.Command("wait 0.2");
		Assert.Equal(0, Vector2.Distance(thrown.transform.position, new Vector2(0, 2.8f)), 3);
		Assert.Single(Object.FindObjectsOfType<dart>());
	}

	[Fact]
	public void TargetHitScoresByDistanceTimesLevelThenShrinksAndGoes()
	{
		level game = StillGame();
		game._level = 2;
		Transform[] aims = game._targets.Cast<Transform>().ToArray();
		// Each pixel to the right is 1/80 of a world unit off the target's centre; offsets of 0, 1
		// and 3 pixels give 800, 400 and 200 at level 2, which add up to the 1400 checked at the
		// end.
		int[] offsets = { 0, 1, 3 };
		string[] bonuses = { "800", "400", "200" };
		for (int hit = 0; hit < 3; hit++)
		{
			ClickOn(aims[hit], offsets[hit]);
			Program.Command("wait 0.6");
			// FindObjectsOfType keeps the order in which objects were made, so the last TextMesh
			// is the newest bonus copy.
			Assert.Equal(bonuses[hit], Object.FindObjectsOfType<TextMesh>().Last().text);
			Assert.True(aims[hit].localScale.x < 1);
			Program.Command("wait 0.4");
			Assert.False(aims[hit].gameObject.active);
		}
		Assert.Equal(1400, game._score);
	}

	[Fact]
	public void PersonHitCostsATryAndHurtsTheFaceWhichTurnsAgainstTheWheel()
	{
		level game = StillGame();
		face idle = game.transform.Find("faceIdle").GetComponent<face>();
		ClickOn(game.transform.Find("person"));
		Program.Command("wait 0.6");
		Assert.Equal("4", game.labelTries.text);
		Assert.NotEqual(idle._faces[0], idle.GetComponent<MeshFilter>().mesh);
		Assert.True(Object.FindObjectsOfType<dart>()[0].GetComponent<fall>().enabled);
		game._speedTarget = 20;
		Program.Command("wait 1");
		Assert.Equal(idle._faces[0], idle.GetComponent<MeshFilter>().mesh);
		// localEulerAngles wraps into 0..360, so a turn of -speed * 0.1 degrees about z reads as
		// 360 minus that.
		Assert.Equal(360 - game._speed * 0.1f, idle.transform.localEulerAngles.z, 3);
	}

	[Fact]
	public void DartSticksToTheWheelAndFallsAfterFallAfterButFallsOffTheBackground()
	{
		level game = StillGame();
		// Through the mirrored camera, pixel 360, 600 is world (-1.5, 2.5): inside the 5 x 5 wheel
		// box centred at (0, 1), but clear of the targets and the person, so the dart lands on
		// bare wheel.
		Program.Command("click 360 600");
		Program.Command("wait 0.6");
		dart stuck = Object.FindObjectsOfType<dart>()[0];
		Assert.Equal(game.transform, stuck.transform.parent);
		Assert.False(stuck.GetComponent<fall>().enabled);
		game._speed = 90;
		Vector3 landed = stuck.transform.position;
		Program.Command("wait 0.1");
		Assert.NotEqual(landed, stuck.transform.position);
		Program.Command("wait 5");
		Assert.True(stuck.GetComponent<fall>().enabled);
		Assert.Null(stuck.transform.parent);

		// Pixel y 50 is world y -4.375, below the wheel's lowest edge at -1.5, so the ray meets
		// only the 20 x 20 background.
		Program.Command("click 240 50");
		Program.Command("wait 0.6");
		Assert.True(Object.FindObjectsOfType<dart>().Last().GetComponent<fall>().enabled);
	}

	[Fact]
	public void AllTargetsHitRaiseTheLevelAndBringThemBack()
	{
		level game = StillGame();
		game._level = 2;
		game._speedIncrement = 10;
		// The banner is cleared and the shown count noted, so that the level-up's banner request
		// and its one interstitial can be seen.
		Ads.Instance.banner = null;
		int shown = Ads.Instance.interstitialsShown;
		foreach (Transform aim in game._targets)
			aim.GetComponent<target>()._scaleTarget = 0.1f;
		Program.Command("wait 0.5");
		Assert.Equal("Level 3", game.labelLevel.text);
		Assert.Equal("banner", Ads.Instance.banner);
		Assert.Equal(shown + 1, Ads.Instance.interstitialsShown);
		Assert.All(game._targets.Cast<Transform>(), aim => Assert.False(aim.gameObject.active));
		Program.Command("wait 1");
		Assert.All(game._targets.Cast<Transform>(), aim => Assert.True(aim.gameObject.active));
		Assert.True(game._speed < -15);
	}

	[Fact]
	public void ShownScoreCountsUpToTheScore()
	{
		level game = StillGame();
		game._score = 1000;
		Application.RunFrame();
		// One frame after the score jumps to 1000, the label shows 100; two seconds later it has
		// caught up.
		Assert.Equal("100", game.labelScore.text);
		Program.Command("wait 2");
		Assert.Equal("1000", game.labelScore.text);
	}

	[Fact]
	public void NoTriesLeftEndsWithTheScoreAndATapStartsOverWithOneMusic()
	{
		Program.Load("start");
		Program.Command("wait 1.1");
		GameObject music = GameObject.FindGameObjectsWithTag("Music").Single();
		Program.Command("click 240 400");
		level game = Object.FindObjectsOfType<level>()[0];
		game._tries = 1;
		game._score = 1234;
		Program.Command("wait 1.6");
		// Pixel 240, 480 is the wheel's centre, where the person's box sits in front of the
		// wheel's, so this throw hits the person and costs the last try.
		Program.Command("click 240 480");
		Program.Command("wait 1.5");
		Assert.StartsWith("game\ntries: 0", Program.Show());
		Program.Command("wait 0.2");
		Assert.Equal("end\nscore: 1234", Program.Show());
		Program.Command("wait 1.1");
		Program.Command("click 240 400");
		Program.Command("wait 0.1");
		Assert.Equal("start", Program.Show());
		// Back at start, the only Music-tagged object is still the one from the first visit.
		Assert.Equal(new[] { music }, GameObject.FindGameObjectsWithTag("Music"));
	}
}
