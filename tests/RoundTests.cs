/*
 * Drives whole rounds of the game scene through frames and shifted start times. Arena rebuilds the
 * same scene each time, with a fixed random seed and one frame already run, and returns the camera
 * script that holds the round's state. Tests move timeStart back to jump past the 120 and 150
 * second marks. Then they count clones by name to check the clean-up, the HUD, the asteroid waves
 * and target refills.
 */
using System.Linq;
using UnityEngine;
using Xunit;

static class Arena {
	// The game scene as the example builds it, after its first frame.
	public static CameraSc Start() {
		Engine.Clear();
		// A fixed seed makes spawn choices repeat from run to run, so the counts below stay
		// stable.
		UnityEngine.Random.InitState(1);
		Program.Game();
		// After this first frame the scene is expected to hold three targets each for green and
		// red and one small asteroid.
		Engine.Frame();
		return GameObject.Find("Main Camera").GetComponent<CameraSc>();
	}

	public static GameObject Spawn(string prefab, Vector3 position) {
		Program.prefabs[prefab].transform.position = position;
		return (GameObject)Object.Instantiate(Program.prefabs[prefab]);
	}

	public static void DestroyAll(string name) {
		// The matches are copied to a list first, since destroying objects may change
		// Engine.objects while the loop runs.
		foreach (GameObject g in Engine.objects.Where(g => g.name == name).ToList()) Object.Destroy(g);
	}

	public static int Asteroids() {
		// Counts clones of all five asteroid sizes together.
		return new[] { "Huge", "Large", "Big", "Medium", "Small" }.Sum(s => Program.Count("Asteroid" + s + "(Clone)"));
	}
}

public class RoundTests {
	[Theory]
	[InlineData(true, "AI")]
	[InlineData(false, "Human")]
	public void TheRoundStartsClearsAfter120sAndStartBeginsTheNext(bool redAI, string redTag) {
		CameraSc cam = Arena.Start();
		Assert.True(cam.gPaddle.activeSelf && cam.rPaddle.activeSelf);
		Assert.Equal(0, cam.rScore.transform.position.z);
		Object.Instantiate(cam.newBall);
		// More small asteroids than targets of any colour (3 each), so the clean-up must outlast the targets.
		for (int i = 0; i < 5; i++) Object.Instantiate(cam.newAsteroid);
		cam.rScore.transform.position = new Vector3(0, 0, 30);
		// Moving the start back 121 seconds puts the round just past its 120 second end.
		cam.timeStart -= 121;
		for (int i = 0; i < 8; i++) Engine.Frame();
		Assert.Equal(0, Program.Count("GreenTarget(Clone)") + Program.Count("RedTarget(Clone)"));
		Assert.Equal(0, Arena.Asteroids());
		Assert.Equal(0, Program.Count("Ball(Clone)"));
		Assert.DoesNotContain(new[] { cam.gShip, cam.rShip, cam.bShip, cam.pShip, cam.gPaddle, cam.rPaddle, cam.bPaddle, cam.pPaddle }, g => g.activeSelf);

		// The start now lies 151 seconds back, past the 150 second mark, when a new round can be
		// started.
		cam.timeStart -= 30;
		// Flipping the AI toggle before Start is expected to tag red's ship and paddle as AI
		// instead of Human.
		if (redAI) Engine.Flip("AI");
		Engine.Frame();
		Engine.Click("Start");
		Engine.Frame();
		Assert.Equal(redTag, cam.rShip.tag);
		Assert.Equal(redTag, cam.rPaddle.tag);
		Assert.True(cam.gPaddle.activeSelf && cam.rPaddle.activeSelf && !cam.bPaddle.activeSelf);
		Assert.Equal(0, cam.rScore.transform.position.z);
		Engine.Frame();
		// One more frame into the new round is expected to spawn exactly one asteroid.
		Assert.Equal(1, Arena.Asteroids());
	}

	[Fact]
	public void TheHudShowsActiveScoresControlsAndTimeUpOnlyBetween120And150() {
		CameraSc cam = Arena.Start();
		cam.gScore.transform.position = new Vector3(0, 0, 42);
		Engine.Frame();
		Assert.Contains("42", Engine.texts);
		Assert.Equal("42", cam.gText.text);
		// Blue has no active paddle or ship, so its score text stays unset.
		Assert.Null(cam.bText.text);
		Assert.Contains("left, right arrows: Steer Ship", Engine.texts);
		Assert.Contains("[A], [D]: Steer Ship", Engine.texts);
		cam.gShip.SetActive(false);
		Engine.Flip("AI");
		Engine.Frame();
		Assert.Contains("left, right arrows: Move Paddle", Engine.texts);
		// With red switched to AI, no red control hints are shown.
		Assert.DoesNotContain("Red Controls", Engine.texts);
		Assert.DoesNotContain("TIME UP", Engine.texts);
		Assert.Null(Engine.requestedScene);

		cam.timeStart -= 121;
		Engine.Frame();
		Assert.Contains("TIME UP", Engine.texts);
		// The first frame past 120 seconds is expected to request the 99_AfterMath scene.
		Assert.Equal("99_AfterMath", Engine.requestedScene);
		Engine.requestedScene = null;
		cam.timeStart -= 30;
		Engine.Frame();
		Assert.DoesNotContain("TIME UP", Engine.texts);
		Assert.Null(Engine.requestedScene);
	}

	[Fact]
	public void WithNoAsteroidLeftTheLevelRisesAndTheWaveFillsItsBudget() {
		CameraSc cam = Arena.Start();
		Assert.Equal(1, cam.AsteroidLevel);
		Assert.Equal(1, Program.Count("AsteroidSmall(Clone)"));
		// With the level at 7 and the only asteroid removed, two frames are expected to raise it
		// to 8.
		cam.AsteroidLevel = 7;
		Arena.DestroyAll("AsteroidSmall(Clone)");
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(8, cam.AsteroidLevel);
		// Huge counts 4, Large 2 and Small 1, so, for example, one huge and two large asteroids
		// fill a budget of 8.
		Assert.Equal(8, 4 * Program.Count("AsteroidHuge(Clone)") + 2 * Program.Count("AsteroidLarge(Clone)") + Program.Count("AsteroidSmall(Clone)"));
	}

	[Fact]
	public void APlayerWithoutTargetsMovesUpAndGetsMoreTargetsAndABall() {
		CameraSc cam = Arena.Start();
		Assert.Equal(3, Program.Count("GreenTarget(Clone)"));
		Assert.Equal(0, Program.Count("BlueTarget(Clone)"));
		Assert.Equal(0, Program.Count("Ball(Clone)"));
		// Clearing green's targets is expected to raise only green's level to 2, giving four
		// targets and a ball. Red keeps its three targets and blue stays at 0.
		Arena.DestroyAll("GreenTarget(Clone)");
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(2, cam.gLevel);
		Assert.Equal(4, Program.Count("GreenTarget(Clone)"));
		Assert.Equal(1, Program.Count("Ball(Clone)"));
		Assert.Equal(3, Program.Count("RedTarget(Clone)"));
		Assert.Equal(0, cam.bLevel);
	}
}
