/*
 * Checks the game's scripts on the stub engine: each test opens with Arena.Start, spawns or finds
 * objects, drives them with Engine.Frame and the host's Program.Hit, and reads results from
 * positions, tags, materials and object counts. Shots get one frame after spawning so their Start
 * runs before they are hit. Score totals are read from the z position of each team's score object,
 * and destroyed objects are detected through their comparison with null.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ArenaTests {
	/// <summary>
	/// A contact normal pointing toward -x.
	/// </summary>
	static readonly Vector3 left = new Vector3(-1, 0, 0);

	/// <summary>
	/// Speed falls and spread grows with size: 0.1 and 20 for huge, up to 0.9 and 2 for small.
	/// </summary>
	[Theory]
	[InlineData("AsteroidHuge", 0.1f, 20)]
	[InlineData("AsteroidLarge", 0.3f, 15)]
	[InlineData("AsteroidBig", 0.5f, 10)]
	[InlineData("AsteroidMedium", 0.7f, 5)]
	[InlineData("AsteroidSmall", 0.9f, 2)]
	public void AnAsteroidsSpeedAndSpreadFollowItsSizeAndItsMaterialComesFromItsArray(string size, float speed, float spread) {
		Arena.Start();
		Asteroid rock = Arena.Spawn(size, Vector3.zero).GetComponent<Asteroid>();
		Engine.Frame();
		// The direction's length is the speed, checked to four decimals.
		Assert.Equal(speed, rock.direction.magnitude, 4);
		// Start moves it off its spawn point by up to the spread on each axis, before one step.
		Assert.InRange((rock.transform.position - rock.direction).magnitude, 0.01f, spread * 1.5f);
		// Renderer.material hands back a copy, so names are compared, not references.
		Assert.Contains(rock.GetComponent<Renderer>().material.name, rock.GetComponent<NewAsteroidCapsule>().matArray.Select(m => m.name));
	}

	[Fact]
	public void AnAsteroidBouncesOncePerContactOnlyOnTheThingsItLists() {
		Arena.Start();
		Asteroid rock = GameObject.Find("AsteroidSmall(Clone)").GetComponent<Asteroid>();
		// A wall hit with normal left flips a rightward x of 0.5 to -0.5.
		rock.direction = new Vector3(0.5f, 0, 0);
		Program.Hit(rock.gameObject, GameObject.Find("WallPurple"), left);
		Assert.Equal(-0.5f, rock.direction.x);
		// A second enter with no exit in between changes nothing.
		Program.Hit(rock.gameObject, GameObject.Find("WallPurple"), left);
		Assert.Equal(-0.5f, rock.direction.x);
		// OnCollisionExit ends the contact, so the next enter counts again.
		rock.gameObject.SendMessage("OnCollisionExit", null);
		// The Light is not among the things it bounces off, so x stays -0.5.
		Program.Hit(rock.gameObject, GameObject.Find("Light"), new Vector3(1, 0, 0));
		Assert.Equal(-0.5f, rock.direction.x);
		rock.gameObject.SendMessage("OnCollisionExit", null);
		// A target is, and flips x back to 0.5.
		Program.Hit(rock.gameObject, GameObject.Find("GreenTarget(Clone)"), new Vector3(1, 0, 0));
		Assert.Equal(0.5f, rock.direction.x);
	}

	/// <summary>
	/// colour picks the score object, 1 to 4 for green to purple, and the ball material at that
	/// index; the plain Bullet row, tagged green, scores 25 on the ball and 3 on a huge asteroid
	/// instead of 1 and 1.
	/// </summary>
	[Theory]
	[InlineData("GreenBullet", "green", 1, 1, 1)]
	[InlineData("RedBullet", "red", 2, 1, 1)]
	[InlineData("BlueBullet", "blue", 3, 1, 1)]
	[InlineData("PurpleBullet", "purple", 4, 1, 1)]
	[InlineData("Bullet", "green", 1, 25, 3)]
	public void ABulletColoursTheBallSplitsAsteroidsScoresForItsShooterAndPassesPaddles(string prefab, string team, int colour, int ballPoints, int hugePoints) {
		CameraSc cam = Arena.Start();
		GameObject ball = GameObject.Find("Ball"), score = new[] { cam.gScore, cam.rScore, cam.bScore, cam.pScore }[colour - 1];
		// Each shot is tagged with its team after spawning and gets one frame so its Start runs
		// before a hit.
		GameObject Shot() {
			GameObject shot = Arena.Spawn(prefab, Vector3.zero);
			shot.tag = team;
			Engine.Frame();
			return shot;
		}
		Program.Hit(Shot(), ball, left);
		Assert.Equal(team, ball.tag);
		Assert.Equal(ball.GetComponent<Ball>().materials[colour].color, ball.GetComponent<Renderer>().material.color);
		Assert.Equal(ballPoints, score.transform.position.z);

		// Per row: size hit, piece name, change in piece count, points, piece spread. A small
		// asteroid leaves no pieces, so the small count falls by one, the hit rock itself.
		var splits = new[] { ("Huge", "Large", 2, hugePoints, 15), ("Large", "Big", 2, 3, 10), ("Big", "Medium", 2, 5, 5), ("Medium", "Small", 3, 10, 2), ("Small", "Small", -1, 25, 0) };
		foreach (var (size, piece, pieces, points, spread) in splits) {
			GameObject rock = Arena.Spawn("Asteroid" + size, new Vector3(4 * spread, 60, 0)), shot = Shot();
			int before = Program.Count("Asteroid" + piece + "(Clone)");
			float total = score.transform.position.z;
			Vector3 at = rock.transform.position;
			Program.Hit(shot, rock, left);
			// This frame applies the destroys and moves the new pieces one step.
			Engine.Frame();
			Assert.Equal(before + pieces, Program.Count("Asteroid" + piece + "(Clone)"));
			// The pieces start at the hit asteroid, spread by their size and moved one step.
			Assert.All(Engine.objects.Where(g => g.name == "Asteroid" + piece + "(Clone)").Skip(before), g => Assert.InRange((g.transform.position - at).magnitude, 0, spread * 1.5f + 1));
			// A destroyed object compares equal to null, so both the asteroid and the shot are
			// gone.
			Assert.True(rock == null && shot == null);
			// Worked: a Medium hit with 10 already on the score leaves 20.
			Assert.Equal(total + points, score.transform.position.z);
		}

		GameObject through = Shot();
		// A paddle contact leaves the shot alive after the frame; a contact with the Light then
		// destroys it.
		Program.Hit(through, GameObject.Find("PaddleRed"), left);
		Engine.Frame();
		Assert.False(through == null);
		Program.Hit(through, GameObject.Find("Light"), left);
		Engine.Frame();
		Assert.True(through == null);
	}

	[Theory]
	[InlineData("ShipGreen", "PaddleGreen", 0, -90)]
	[InlineData("ShipRed", "PaddleRed", 0, 90)]
	[InlineData("ShipBlue", "PaddleBlue", -90, 0)]
	[InlineData("ShipPurple", "PaddlePurple", 90, 0)]
	public void AShipCrashTurnsItBackIntoItsPaddleAJumpDoesNotAndItWraps(string shipName, string paddleName, float x, float y) {
		Arena.Start();
		GameObject ship = GameObject.Find(shipName), paddle = GameObject.Find(paddleName), jump = GameObject.Find("Light");
		// Wrapping moves 106 to -104 on each axis, a jump of 210.
		ship.transform.position = new Vector3(106, -106, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(-104, 104, 0), ship.transform.position);
		// The paddle is hidden and moved away, so the crash has to put it back.
		paddle.SetActive(false);
		paddle.transform.position = new Vector3(5, 5, 0);
		// Tagging the Light Jump makes this contact a jump, which leaves the ship and the paddle
		// as they were.
		jump.tag = "Jump";
		Program.Hit(ship, jump, left);
		Assert.True(ship.activeSelf && !paddle.activeSelf);
		// Every ship crashes into WallGreen, whichever side it belongs to.
		Program.Hit(ship, GameObject.Find("WallGreen"), left);
		Assert.True(paddle.activeSelf && !ship.activeSelf);
		// The paddle returns to its own row or column, (x, y) from the data.
		Assert.Equal(new Vector3(x, y, 0), paddle.transform.position);
	}

	[Fact]
	public void PaddlesAreHeldWithin85OnTheirOwnAxis() {
		Arena.Start();
		GameObject green = GameObject.Find("PaddleGreen"), red = GameObject.Find("PaddleRed"), blue = GameObject.Find("PaddleBlue"), purple = GameObject.Find("PaddlePurple");
		// Each paddle is pushed 120 along the axis it moves on; one frame clamps that axis to ±85
		// and keeps the other.
		green.transform.position = new Vector3(120, -90, 0);
		red.transform.position = new Vector3(-120, 90, 0);
		blue.transform.position = new Vector3(-90, -120, 0);
		purple.transform.position = new Vector3(90, 120, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(85, -90, 0), green.transform.position);
		Assert.Equal(new Vector3(-85, 90, 0), red.transform.position);
		Assert.Equal(new Vector3(-90, -85, 0), blue.transform.position);
		Assert.Equal(new Vector3(90, 85, 0), purple.transform.position);
	}

	[Theory]
	[InlineData("GreenTarget", true)]
	[InlineData("RedTarget", true)]
	[InlineData("BlueTarget", false)]
	[InlineData("PurpleTarget", false)]
	public void ATargetTakesAWholeRandomPlaceOnItsOwnAxis(string prefab, bool onX) {
		Arena.Start();
		// Spawned at 7.5 on both axes, so a move shows as a whole number on one axis while the
		// other keeps its fraction.
		Transform target = Arena.Spawn(prefab, new Vector3(7.5f, 7.5f, 0)).transform;
		Engine.Frame();
		float moved = onX ? target.position.x : target.position.y, kept = onX ? target.position.y : target.position.x;
		Assert.Equal(7.5f, kept);
		Assert.Equal((int)moved, moved);
		Assert.InRange(moved, -100, 99);
	}

	[Fact]
	public void ASparkMovesEachFrameAndIsDestroyedOnceItsDistanceRunsOut() {
		Arena.Start();
		Bounce spark = Arena.Spawn("Spark", Vector3.zero).GetComponent<Bounce>();
		Engine.Frame();
		// After the first frame the spark has its step, the length of direction, and its remaining
		// distance.
		float step = spark.direction.magnitude, remaining = spark.distance;
		Vector3 at = spark.transform.position;
		Engine.Frame();
		Assert.Equal(step, (spark.transform.position - at).magnitude, 4);
		int frames = 1;
		// The 100000 cap ends the loop if the spark is never destroyed.
		while (spark && frames < 100000) {
			Engine.Frame();
			frames++;
		}
		Assert.True(spark == null);
		// frames counts from the frame at 896: with remaining 10 and step 3 the spark is gone on
		// the fourth.
		Assert.Equal((int)(remaining / step) + 1, frames);
	}

	[Fact]
	public void TheLightTurnsAboutZAndTheSkyCameraTiltsThenDrifts() {
		Arena.Start();
		Transform light = GameObject.Find("Light").transform, sky = GameObject.Find("SkyCamera").transform;
		Engine.Frame();
		// A turn about z alone leaves the quaternion's x and y at zero.
		Assert.Equal(new Vector3(0, 0, 0), new Vector3(light.rotation.x, light.rotation.y, 0));
		// z holds the sine of half the angle, so the light has turned 0.02 radians in all by now.
		Assert.Equal(System.MathF.Sin(0.01f), light.rotation.z, 4);
		Quaternion tilted = sky.rotation;
		// A nonzero x shows the sky camera has been tilted about x.
		Assert.NotEqual(0, tilted.x);
		Engine.Frame();
		// The next frame changes its rotation again.
		Assert.NotEqual(tilted, sky.rotation);
	}
}
