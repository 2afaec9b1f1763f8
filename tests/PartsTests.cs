/*
 * Tests that each part, put on a fresh object, behaves as expected as "wait" commands advance
 * simulated time. The checks are timed just before and just after each threshold.
 */
using UnityEngine;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The parts that need no level, in stand-in frames.
public class PartsTests
{
	// Clears the level, then makes an object with the part.
	static T Make<T>() where T : Component, new()
	{
		// Clearing first means FindObjectsOfType sees only the object made here.
		Program.Load("none");
		return new GameObject("made").AddComponent<T>();
	}

	[Fact]
	public void FallingDartMovesAndGoesAfterRemoveAfter()
	{
		fall falling = Make<fall>();
		// The dart must still exist at 2.9 s and be gone by 3.05 s.
		Program.Command("wait 2.9");
		Assert.NotEqual(Vector3.zero, falling.transform.position);
		Assert.Single(Object.FindObjectsOfType<fall>());
		Program.Command("wait 0.15");
		Assert.Empty(Object.FindObjectsOfType<fall>());
	}

	[Fact]
	public void BonusFadesDriftsAndGoesAfterFadeTime()
	{
		fadeOut bonus = Make<fadeOut>();
		bonus.gameObject.AddComponent<Renderer>();
		// Alpha is half at 0.5 s, and the object goes between 0.95 s and 1.05 s.
		Program.Command("wait 0.5");
		Assert.Equal(0.5f, bonus.GetComponent<Renderer>().material.color.a, 3);
		Assert.True(bonus.transform.position.y > 0);
		Program.Command("wait 0.45");
		Assert.Single(Object.FindObjectsOfType<fadeOut>());
		Program.Command("wait 0.1");
		Assert.Empty(Object.FindObjectsOfType<fadeOut>());
	}

	[Fact]
	public void TitleSlidesAfterMoveDelayAndLandsOnTargetPos()
	{
		move title = Make<move>();
		title._initSpeed = new Vector3(0, 8, 0);
		title._targetPos = new Vector3(1, 3, 0);
		title._moveDelay = 0.5f;
		title._moveSpeed = 5;
		// At 0.45 s the title still sits at its start, which is before the 0.5 s delay. By 0.65 s
		// it is between start and target.
		Program.Command("wait 0.45");
		Assert.Equal(new Vector3(0, 8, 0), title.transform.position);
		Program.Command("wait 0.2");
		Assert.InRange(title.transform.position.y, 3.1f, 7.9f);
		Program.Command("wait 3");
		Assert.Equal(new Vector3(1, 3, 0), title.transform.position);
	}

	[Fact]
	public void CameraClosesOnItsTargetAndZoomSize()
	{
		zoomIn zoom = Make<zoomIn>();
		zoom.gameObject.AddComponent<Camera>();
		zoom.transform.position = new Vector3(10, 5, 10);
		zoom._zoomTarget = new GameObject("person").transform;
		// After 0.05 s, x has dropped from 10 to 5.12. Later z stays 10, so only x and y close on
		// the target.
		Program.Command("wait 0.05");
		Assert.Equal(5.12f, zoom.transform.position.x, 3);
		Program.Command("wait 3");
		Assert.Equal(0, zoom.transform.position.y, 3);
		Assert.Equal(0.06f, zoom.GetComponent<Camera>().orthographicSize, 3);
		Assert.Equal(10, zoom.transform.position.z);
	}

	[Fact]
	public void SpinnerTurnsRotateSpeedDegreesASecondAboutZ()
	{
		Rotation spinner = Make<Rotation>();
		// One second gives 45 degrees about z.
		Program.Command("wait 1");
		Assert.Equal(45, spinner.transform.localEulerAngles.z, 2);
	}
}
