/*
 * Runs a scripted round of the game on the stub engine: Main builds the title scene with Title,
 * starts the game, and Load builds the game scene through Game once that scene is requested, after
 * which frames, hand-made collisions and GUI clicks drive the scripts and Show prints the state.
 * Make is the one path for creating objects, and its prefab branch keeps objects out of the scene
 * while recording them in prefabs, which Game then wires into the scripts' fields. Collisions
 * never arise on their own: Hit sends OnCollisionEnter to both sides. RunTo advances the clock
 * frame by frame and checks for a scene request after each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host: builds the title and game scenes in code, with the names, tags, positions and
/// inspector values the scripts look up, and plays a round as engine, physics and renderer would.
/// </summary>
public static class Program {
	/// <summary>
	/// Prefabs by name as Make registers them; a later Make with the same name replaces the entry.
	/// </summary>
	public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	public static void Main() {
		// A fixed seed makes the random spawns, spreads and target places repeat from run to run,
		// so the printed numbers stay the same.
		UnityEngine.Random.InitState(7);
		Title();
		// One frame lets the title scripts run Start and Update before their text flags are read.
		Engine.Frame();
		Title_Start title = GameObject.Find("Title").GetComponent<Title_Start>();
		Console.WriteLine("Title: join shown " + title.joinText.enabled + ", leave shown " + title.leaveText.enabled + ", start shown " + title.startText.enabled);
		title.StartGame();
		// Load builds whatever scene has been requested by now and clears the title objects, so
		// the camera found next belongs to the new scene.
		Load();
		CameraSc cam = GameObject.Find("Main Camera").GetComponent<CameraSc>();
		// About 60 frames at the 1/60 s step, each followed by Load, so a scene request made
		// during play is handled at once.
		RunTo(Time.realtimeSinceStartup + 1);
		Console.WriteLine("\nAfter 1 s");
		Show(cam);

		Console.WriteLine("\nCollisions");
		GameObject ball = GameObject.Find("Ball");
		Vector3 contact = ball.transform.position;
		// Each normal faces the first object: the ball meets the green paddle from above, then
		// WallRed from below.
		Hit(ball, GameObject.Find("PaddleGreen"), new Vector3(0, 1, 0));
		Hit(ball, GameObject.Find("WallRed"), new Vector3(0, -1, 0));
		Console.WriteLine("Ball off WallRed: ShipRed " + (cam.rShip.activeSelf ? "on at " + cam.rShip.transform.position : "off") + ", PaddleRed " + (cam.rPaddle.activeSelf ? "on" : "off"));
		// Find gives the first active clone of that name in scene order.
		Hit(ball, GameObject.Find("RedTarget(Clone)"), new Vector3(0, -1, 0));
		Hit(ball, GameObject.Find("GreenTarget(Clone)"), new Vector3(0, 1, 0));
		// The frame applies the destroys queued by these hits and lets newly made sparks run Start
		// and take a step.
		Engine.Frame();
		Console.WriteLine("Ball: tag " + ball.tag + ", material " + ball.GetComponent<Renderer>().material.name + ", sparks " + Count("Spark(Clone)") + ", one moved from " + contact + " to " + GameObject.Find("Spark(Clone)").transform.position);
		// A huge asteroid as a wave brings it, and a green shot turned toward it.
		GameObject huge = (GameObject)UnityEngine.Object.Instantiate(cam.newAsteroid3);
		huge.transform.position = new Vector3(30, 30, 0);
		// The prefab itself is moved and turned because Instantiate copies the source's transform;
		// the prefab keeps this pose, so later GreenBullet clones start there too.
		GameObject shot = prefabs["GreenBullet"];
		shot.transform.position = new Vector3(20, 20, 0);
		shot.transform.rotation = Quaternion.AngleAxis(45, Vector3.forward);
		shot = (GameObject)UnityEngine.Object.Instantiate(shot);
		// The clone has not moved yet: its Start and first Update come with the next frame.
		Vector3 from = shot.transform.position;
		Engine.Frame();
		Console.WriteLine("Green shot flies from " + from + " to " + shot.transform.position + ", toward the huge asteroid at " + huge.transform.position);
		Hit(shot, huge, new Vector3(-1, 0, 0));
		GameObject redShot = (GameObject)UnityEngine.Object.Instantiate(prefabs["Bullet"]);
		// The tag is set on the clone after Instantiate, so the Bullet prefab stays untagged for
		// other clones.
		redShot.tag = "red";
		Engine.Frame();
		Hit(redShot, GameObject.Find("AsteroidSmall(Clone)"), new Vector3(-1, 0, 0));
		GameObject blueShot = (GameObject)UnityEngine.Object.Instantiate(prefabs["BlueBullet"]);
		Engine.Frame();
		Hit(blueShot, GameObject.Find("PaddleGreen"), new Vector3(0, -1, 0));
		Hit(GameObject.Find("ShipRed"), GameObject.Find("WallRed"), new Vector3(0, -1, 0));
		Asteroid rock = GameObject.Find("AsteroidLarge(Clone)").GetComponent<Asteroid>();
		// Vector3 is a struct, so before keeps the old direction while the hit changes the field.
		Vector3 before = rock.direction;
		Hit(rock.gameObject, GameObject.Find("WallPurple"), new Vector3(-1, 0, 0));
		Console.WriteLine("Asteroid off WallPurple: direction " + before + " -> " + rock.direction);
		Engine.Frame();
		// A destroyed object reads as false, so blueShot shows whether the paddle contact removed
		// it once the frame applied the queued destroys.
		Console.WriteLine("Red shot material " + redShot.GetComponent<Renderer>().material.name + ", blue shot after the paddle: " + (blueShot ? "flies on" : "gone"));
		Show(cam);

		// The host stands in for the renderer here: the message goes straight to the ball's
		// scripts.
		ball.SendMessage("OnBecameInvisible");
		Console.WriteLine("\nBall left every view: now at " + ball.transform.position);

		// The 121 and 151 second marks count from the camera script's timeStart, not from the
		// clock's zero.
		RunTo(cam.timeStart + 121);
		Console.WriteLine("\nPast 120 s");
		Show(cam);
		RunTo(cam.timeStart + 151);
		// The AI toggle reads as flipped in the next GUI pass only; Frame clears the flip
		// afterwards.
		Engine.Flip("AI");
		Engine.Frame();
		// The click is true for one GUI pass; the extra frame lets anything made during that pass
		// run Start and Update before Show.
		Engine.Click("Start");
		Engine.Frame();
		Engine.Frame();
		Console.WriteLine("\nPast 150 s, red AI flipped, Start clicked");
		Show(cam);
		Console.WriteLine("ShipRed tag " + cam.rShip.tag + ", PaddleRed tag " + cam.rPaddle.tag);
	}

	/// <summary>
	/// The last scene name Load turned down, so the same request repeated every frame is reported
	/// once.
	/// </summary>
	static string refused;

	// Builds the requested scene; a scene this host lacks is not in the build, so the current one stays.
	static void Load() {
		string scene = Engine.requestedScene;
		// Cleared first so that each request is handled once.
		Engine.requestedScene = null;
		if (scene == "10_Pongeroids") {
			// Clear marks every old object destroyed, so references still held to title objects
			// now compare equal to null.
			Engine.Clear();
			Game();
			Console.WriteLine("Loaded scene " + scene);
		} else if (scene != null && scene != refused) {
			refused = scene;
			Console.WriteLine("Scene " + scene + " requested; not in the build, the current scene stays");
		}
	}

	/// <summary>
	/// Load runs after every frame, so a scene requested during play replaces the current one
	/// before the next frame; the loop stops on the first frame at or past time.
	/// </summary>
	static void RunTo(float time) {
		while (Time.realtimeSinceStartup < time) {
			Engine.Frame();
			Load();
		}
	}

	// As physics would: both objects hear of the contact, each with the normal facing it.
	public static void Hit(GameObject a, GameObject b, Vector3 normal) {
		a.SendMessage("OnCollisionEnter", new Collision(b, normal));
		b.SendMessage("OnCollisionEnter", new Collision(a, -normal));
	}

	/// <summary>
	/// Counts scene objects with this exact name, active or not; prefabs are never counted, and an
	/// object destroyed this frame still counts until the frame ends.
	/// </summary>
	public static int Count(string name) {
		return Engine.objects.Count(g => g.name == name);
	}

	static void Show(CameraSc cam) {
		// Engine.texts holds the texts drawn in the last GUI pass.
		Console.WriteLine("HUD: " + string.Join(" | ", Engine.texts));
		Console.WriteLine("UI texts: " + cam.gText.text + ", " + cam.rText.text + ", " + cam.bText.text + ", " + cam.pText.text);
		// Each team's score is kept in the z position of its score object, which is what is
		// printed.
		Console.WriteLine("Scores: " + string.Join(", ", new[] { cam.gScore, cam.rScore, cam.bScore, cam.pScore }.Select(s => s.name + " " + s.transform.position.z)));
		Console.WriteLine("Asteroids: " + string.Join(", ", new[] { "Huge", "Large", "Big", "Medium", "Small" }.Select(s => s + " " + Count("Asteroid" + s + "(Clone)"))) + "; balls in play " + (Count("Ball") + Count("Ball(Clone)")) + "; sparks " + Count("Spark(Clone)"));
		Console.WriteLine("Targets: " + string.Join(", ", new[] { "Green", "Red", "Blue", "Purple" }.Select(s => s + " " + Count(s + "Target(Clone)"))));
		// Ships and paddles come from the camera's fields, so they are printed whether active or
		// not, which Find could not do.
		foreach (GameObject g in new[] { cam.gShip, cam.rShip, cam.bShip, cam.pShip, cam.gPaddle, cam.rPaddle, cam.bPaddle, cam.pPaddle })
			Console.Write(g.name + (g.activeSelf ? " on " : " off ") + g.transform.position + "; ");
		Console.WriteLine();
	}

	// Makes a scene object, or a prefab outside the scene, with its name, tag, position and components.
	static GameObject Make(string name, string tag, Vector3 position, bool prefab, params Type[] components) {
		GameObject g = prefab ? Engine.Prefab(name, components) : new GameObject(name, components);
		g.tag = tag;
		g.transform.position = position;
		if (prefab) prefabs[name] = g;
		return g;
	}

	public static void Title() {
		// The title camera sits at z -10; after Load the game scene's camera replaces it.
		Make("Main Camera", "MainCamera", new Vector3(0, 0, -10), false, typeof(Camera));
		Title_Start title = Make("Title", "Untagged", Vector3.zero, false, typeof(Title_Start)).GetComponent<Title_Start>();
		// The RectTransform replaces the plain transform, so the text's rectTransform is not null.
		title.joinText = Make("JoinText", "Untagged", Vector3.zero, false, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
		title.leaveText = Make("LeaveText", "Untagged", Vector3.zero, false, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
		title.startText = Make("StartText", "Untagged", Vector3.zero, false, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
	}

	public static void Game() {
		// Order matters: index 0 is neutral, then green, red, blue and purple at 1 to 4, the
		// indexes the tests use for each team's colour.
		Material[] colours = new[] { ("neutral", new Color(1, 1, 1, 1)), ("green", Color.green), ("red", Color.red), ("blue", Color.blue), ("purple", Color.magenta) }
			.Select(m => new Material { name = m.Item1, color = m.Item2 }).ToArray();
		// Rock materials carry only names; their colour stays the default.
		Material[] rocks = new[] { "grey rock", "brown rock", "dark rock" }.Select(n => new Material { name = n }).ToArray();
		GameObject spark = Make("Spark", "Untagged", Vector3.zero, true, typeof(Bounce));
		foreach (string size in new[] { "Huge", "Large", "Big", "Medium", "Small" })
			Make("Asteroid" + size, "Untagged", Vector3.zero, true, typeof(Asteroid), typeof(NewAsteroidCapsule), typeof(Renderer)).GetComponent<NewAsteroidCapsule>().matArray = rocks;
		Make("GreenTarget", "Target", new Vector3(0, -95, 0), true, typeof(GreenTarget));
		Make("RedTarget", "Target", new Vector3(0, 95, 0), true, typeof(redTarget));
		Make("BlueTarget", "Target", new Vector3(-95, 0, 0), true, typeof(blueTarget));
		Make("PurpleTarget", "Target", new Vector3(95, 0, 0), true, typeof(purpleTarget));
		// The prefab is made first, so prefabs["Ball"] is the prefab; the scene ball made second
		// is not registered, and Find("Ball") reaches only it.
		foreach (bool prefab in new[] { true, false }) {
			Ball ball = Make("Ball", "Untagged", Vector3.zero, prefab, typeof(Ball), typeof(Renderer)).GetComponent<Ball>();
			ball.materials = colours;
			ball.newBounce = spark;
		}
		foreach (Type script in new[] { typeof(Bullet), typeof(GreenBullet), typeof(RedBullet), typeof(BlueBullet), typeof(PurpleBullet) }) {
			// dynamic lets one loop fill the same-named fields on five script types;
			// GetComponent<MonoBehaviour> returns the script, since Renderer is not a
			// MonoBehaviour. A type lacking one of these fields fails at run time.
			dynamic bullet = Make(script.Name, "Untagged", Vector3.zero, true, script, typeof(Renderer)).GetComponent<MonoBehaviour>();
			bullet.materials = colours;
			bullet.newAsteroidLarge = new[] { prefabs["AsteroidLarge"], prefabs["AsteroidLarge"] };
			bullet.newAsteroidBig = new[] { prefabs["AsteroidBig"], prefabs["AsteroidBig"] };
			bullet.newAsteroidMedium = new[] { prefabs["AsteroidMedium"], prefabs["AsteroidMedium"] };
			// A small split gets three pieces, while the other sizes get two.
			bullet.newAsteroidSmall = new[] { prefabs["AsteroidSmall"], prefabs["AsteroidSmall"], prefabs["AsteroidSmall"] };
		}

		// Camera.main picks the first enabled, active camera tagged MainCamera; SkyCamera stays
		// untagged, so it is never chosen.
		CameraSc cam = Make("Main Camera", "MainCamera", new Vector3(0, 0, -200), false, typeof(Camera), typeof(CameraSc)).GetComponent<CameraSc>();
		cam.newAsteroid = prefabs["AsteroidSmall"];
		cam.newAsteroid2 = prefabs["AsteroidLarge"];
		cam.newAsteroid3 = prefabs["AsteroidHuge"];
		cam.newTargetG = prefabs["GreenTarget"];
		cam.newTargetR = prefabs["RedTarget"];
		cam.newTargetB = prefabs["BlueTarget"];
		cam.newTargetP = prefabs["PurpleTarget"];
		cam.newBall = prefabs["Ball"];
		// The order green, red, blue, purple matches the four fields set below.
		Text[] texts = new[] { "TextGreen", "TextRed", "TextBlue", "TextPurple" }.Select(n => Make(n, "Untagged", Vector3.zero, false, typeof(RectTransform), typeof(Text)).GetComponent<Text>()).ToArray();
		cam.gText = texts[0];
		cam.rText = texts[1];
		cam.bText = texts[2];
		cam.pText = texts[3];
		Make("Logo", "Untagged", Vector3.zero, false);
		// Score objects start at z 0, the score they show.
		foreach (string colour in new[] { "Green", "Red", "Blue", "Purple" }) Make("Score" + colour, "Untagged", Vector3.zero, false);
		// Green and red paddles sit on y ±90, blue and purple on x ±90, 10 inside the walls at
		// ±100; ships start 10 further in.
		Make("PaddleGreen", "Untagged", new Vector3(0, -90, 0), false, typeof(Paddle));
		Make("PaddleRed", "Untagged", new Vector3(0, 90, 0), false, typeof(Paddle));
		Make("PaddleBlue", "Untagged", new Vector3(-90, 0, 0), false, typeof(SidePaddles));
		Make("PaddlePurple", "Untagged", new Vector3(90, 0, 0), false, typeof(SidePaddles));
		// Only the green ship's script gets a startPos, set to its paddle's spot.
		Make("ShipGreen", "Untagged", new Vector3(0, -80, 0), false, typeof(Ship), typeof(Collider)).GetComponent<Ship>().startPos = new Vector3(0, -90, 0);
		Make("ShipRed", "Untagged", new Vector3(0, 80, 0), false, typeof(RedShip), typeof(Collider));
		Make("ShipBlue", "Untagged", new Vector3(-80, 0, 0), false, typeof(BlueShip), typeof(Collider));
		Make("ShipPurple", "Untagged", new Vector3(80, 0, 0), false, typeof(PurpleShip), typeof(Collider));
		// All four walls carry the Border tag.
		Make("WallGreen", "Border", new Vector3(0, -100, 0), false);
		Make("WallRed", "Border", new Vector3(0, 100, 0), false);
		Make("WallBlue", "Border", new Vector3(-100, 0, 0), false);
		Make("WallPurple", "Border", new Vector3(100, 0, 0), false);
		Make("Light", "Untagged", Vector3.zero, false, typeof(RotateLight));
		Make("SkyCamera", "Untagged", Vector3.zero, false, typeof(Camera), typeof(SkyBoxCameraSc));
	}
}
