/*
 * Checks how the ball reacts to contacts, movement and leaving the view, each on a freshly built
 * arena. Each test rebuilds the scene with Arena.Start and finds the ball by name. Contacts are
 * delivered through Program.Hit with an upward vector. Engine.Frame advances the game where an
 * effect only shows after a frame. Scores are read from the z coordinate of a score object's
 * position.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class BallTests {
	static readonly Vector3 up = new Vector3(0, 1, 0);

	[Theory]
	[InlineData("PaddleGreen", "green", "ScoreGreen")]
	[InlineData("PaddleRed", "red", "ScoreRed")]
	[InlineData("PaddleBlue", "blue", "ScoreBlue")]
	[InlineData("PaddlePurple", "purple", "ScorePurple")]
	public void APaddleGivesTheBallItsTeamColourAndAHundredPoints(string paddle, string team, string score) {
		Arena.Start();
		GameObject ball = GameObject.Find("Ball");
		// One contact between the ball and the paddle is all that is needed before the ball's tag,
		// material name and that team's score are checked.
		Program.Hit(ball, GameObject.Find(paddle), up);
		Assert.Equal(team, ball.tag);
		Assert.Equal(team, ball.GetComponent<Renderer>().material.name);
		// A single paddle hit expects the team's score z to be exactly 100.
		Assert.Equal(100, GameObject.Find(score).transform.position.z);
	}

	[Theory]
	[InlineData("WallGreen", "green", "ShipGreen", "PaddleGreen", 0, -80)]
	[InlineData("WallRed", "red", "ShipRed", "PaddleRed", 0, 80)]
	[InlineData("WallBlue", "blue", "ShipBlue", "PaddleBlue", -80, 0)]
	[InlineData("WallPurple", "purple", "ShipPurple", "PaddlePurple", 80, 0)]
	public void AWallNotItsOwnTurnsThatSidesPaddleIntoAShipAtItsPlaceScoring50Once(string wall, string team, string shipName, string paddleName, float x, float y) {
		CameraSc cam = Arena.Start();
		GameObject ball = GameObject.Find("Ball"), ship = GameObject.Find(shipName), paddle = GameObject.Find(paddleName);
		// The ship is hidden and moved to (5, 5, 0) first, so the later position check shows the
		// hit placed it.
		ship.SetActive(false);
		ship.transform.position = new Vector3(5, 5, 0);
		// A ball tagged with the wall's own team leaves the paddle active and the ship hidden.
		ball.tag = team;
		Program.Hit(ball, GameObject.Find(wall), up);
		Assert.True(paddle.activeSelf && !ship.activeSelf);
		ball.tag = "Untagged";
		// An untagged ball turns the paddle into the ship, which is then expected at that side's
		// place, for example (0, -80, 0) for green.
		Program.Hit(ball, GameObject.Find(wall), up);
		Assert.True(ship.activeSelf && !paddle.activeSelf);
		Assert.Equal(new Vector3(x, y, 0), ship.transform.position);
		// Another team's ball scores 50 for the hit that turns the paddle, and no more after it.
		paddle.SetActive(true);
		// Green's wall is hit by a red ball and every other wall by a green one, and that ball's
		// team score is checked.
		ball.tag = team == "green" ? "red" : "green";
		GameObject score = team == "green" ? cam.rScore : cam.gScore;
		Program.Hit(ball, GameObject.Find(wall), up);
		// The second hit checks that the 50 is not added again.
		Program.Hit(ball, GameObject.Find(wall), up);
		Assert.Equal(50, score.transform.position.z);
		Assert.True(ship.activeSelf && !paddle.activeSelf);
	}

	[Fact]
	public void ABallDestroysTargetsOfOtherColoursAndAnUnownedBallAny() {
		Arena.Start();
		GameObject ball = GameObject.Find("Ball"), green = GameObject.Find("GreenTarget(Clone)"), red = GameObject.Find("RedTarget(Clone)");
		ball.tag = "green";
		Program.Hit(ball, red, up);
		Program.Hit(ball, green, up);
		// A frame passes before the null checks, since Unity's Object.Destroy takes effect at the
		// end of a frame and only then does a destroyed object compare equal to null.
		Engine.Frame();
		Assert.True(red == null);
		Assert.False(green == null);
		ball.tag = "Untagged";
		Program.Hit(ball, green, up);
		Engine.Frame();
		Assert.True(green == null);
	}

	[Fact]
	public void SpeedIsHeldWithinOneToFourAndThePositionWraps() {
		Arena.Start();
		GameObject ball = GameObject.Find("Ball");
		FieldInfo direction = typeof(Ball).GetField("direction", BindingFlags.NonPublic | BindingFlags.Instance);
		// The private direction field is set by reflection to a length of 10 along x.
		direction.SetValue(ball.GetComponent<Ball>(), new Vector3(10, 0, 0));
		ball.transform.position = new Vector3(-50, 0, 0);
		Engine.Frame();
		Engine.Frame();
		// Starting at -50, two frames are expected to leave x at -36 to three decimal places, 14
		// units in all.
		Assert.Equal(-36, ball.transform.position.x, 3);
		direction.SetValue(ball.GetComponent<Ball>(), new Vector3(0, 0.1f, 0));
		ball.transform.position = new Vector3(0, 99, 0);
		Engine.Frame();
		Engine.Frame();
		// From y 99 with a small upward direction, two frames are expected to leave y near 0.1.
		Assert.Equal(0.1f, ball.transform.position.y, 3);
	}

	[Fact]
	public void OffEveryViewTheBallReturnsToTheOrigin() {
		Arena.Start();
		GameObject ball = GameObject.Find("Ball");
		ball.transform.position = new Vector3(40, -30, 0);
		// SendMessage calls OnBecameInvisible by name on the ball's components.
		ball.SendMessage("OnBecameInvisible");
		Assert.Equal(Vector3.zero, ball.transform.position);
	}

	[Fact]
	public void EachContactLeavesASparkWhereTheBallIs() {
		Arena.Start();
		GameObject ball = GameObject.Find("Ball");
		ball.transform.position = new Vector3(10, 20, 0);
		Program.Hit(ball, GameObject.Find("Light"), up);
		Program.Hit(ball, GameObject.Find("PaddleGreen"), up);
		// Both contacts happen at the same ball position, so either spark found by name must sit
		// at (10, 20, 0).
		Assert.Equal(2, Program.Count("Spark(Clone)"));
		Assert.Equal(new Vector3(10, 20, 0), GameObject.Find("Spark(Clone)").transform.position);
	}
}
