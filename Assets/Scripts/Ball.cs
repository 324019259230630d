/*
 * Moves a ball that bounces off walls, ships, paddles, balls and asteroids, takes the color and
 * tag of the last paddle that struck it, and credits that color's score. Scores live in the z
 * coordinate of the ScoreGreen, ScoreRed, ScoreBlue and ScorePurple objects, so points are added
 * by rewriting that position. When a ball of another color hits a wall whose paddle is active,
 * that paddle is switched off and its ship is switched on at a fixed spot. Paddle and ship
 * references are looked up each frame until found.
 */
using UnityEngine;

[System.Serializable]
public class Ball :  MonoBehaviour {
	private float x;
	private float y;
	private float z;
	private Vector3 direction;
	private GameObject gPaddle;
	private GameObject bPaddle;
	private GameObject pPaddle;
	private GameObject rPaddle;
	private GameObject gShip;
	private GameObject bShip;
	private GameObject pShip;
	private GameObject rShip;
	private GameObject gScore;
	private GameObject bScore;
	private GameObject pScore;
	private GameObject rScore;
	/// <summary>
	/// Index 0 is the neutral look; indices 1 to 4 are green, red, blue and purple, matching the
	/// tags set on paddle hits.
	/// </summary>
	public Material[] materials;
	/// <summary>
	/// Spark prefab; its position is overwritten before each copy is made.
	/// </summary>
	public GameObject newBounce;



	public void Start () {
		// A new ball starts neutral, so it scores for no one until a paddle touches it.
		tag = "Untagged";
		GetComponent<Renderer>().material = materials[0];
		
		// Redraws until both components are nonzero, so the ball never starts along a pure axis;
		// each component is drawn from -5..4.
		while(direction.x == 0 || direction.y == 0) {
			direction.x = Random.Range(-5, 5);
			direction.y = Random.Range(-5, 5);
		}
		direction = Vector3.Normalize(direction);
		direction = direction*0.7f;
		
		gScore = GameObject.Find("ScoreGreen");
		rScore = GameObject.Find("ScoreRed");
		bScore = GameObject.Find("ScoreBlue");
		pScore = GameObject.Find("ScorePurple");
	}
	public void Update () {
	
		Vector3 pos = transform.position;
		pos.z = 0;
		transform.position = pos;
		// Translate works in the ball's local axes, and the step is per frame.
		transform.Translate(direction);

		// Speed is held between 1 and 4 per frame; the starting 0.7 is raised to 1 after the first
		// move.
		if(direction.magnitude<1)
			direction = Vector3.Normalize(direction)*1;
		if(direction.magnitude>4)
			direction = Vector3.Normalize(direction)*4;

		// Past ±100 the ball shifts 100 toward the center, so x = -101 lands at -1.
		if(transform.position.x < -100)
			transform.position += new Vector3(100, 0, 0);
		if(transform.position.x > 100)
			transform.position -= new Vector3(100, 0, 0);
		if(transform.position.y < -100)
			transform.position += new Vector3(0, 100, 0);
		if(transform.position.y > 100)
			transform.position -= new Vector3(0, 100, 0);

		direction.z = 0;
		
		// GameObject.Find returns only active objects, so each reference is retried every frame
		// until it resolves.
		if(!gPaddle)
			gPaddle = GameObject.Find("PaddleGreen");
		if(!rPaddle)
			rPaddle = GameObject.Find("PaddleRed");
		if(!bPaddle)
			bPaddle = GameObject.Find("PaddleBlue");
		if(!pPaddle)
			pPaddle = GameObject.Find("PaddlePurple");

		if(!gShip)
			gShip = GameObject.Find("ShipGreen");
		if(!rShip)
			rShip = GameObject.Find("ShipRed");
		if(!bShip)
			bShip = GameObject.Find("ShipBlue");
		if(!pShip)
			pShip = GameObject.Find("ShipPurple");
	}
	
	/// <summary>
	/// Every branch is tested, so several can fire on one contact; score keeps the last match.
	/// </summary>
	public void OnCollisionEnter (Collision col) {
		int score = 0;
		// Each contact leaves a spark where the ball is.
		newBounce.transform.position = transform.position;
		Instantiate(newBounce);
		if(col.gameObject.tag =="Border") {
			// A factor below 2 keeps only 0.9 of the normal speed after the bounce, so borders,
			// ships and big asteroids damp the ball.
			direction += -(1.9f*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
			
		}
			
		if(col.gameObject.name=="ShipGreen") {
			direction += -(1.9f*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
		}
		if(col.gameObject.name=="ShipBlue") {
			direction += -(1.9f*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
		}
		if(col.gameObject.name=="ShipPurple") {
			direction += -(1.9f*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
		}
		if(col.gameObject.name=="ShipRed") {
			direction += -(1.9f*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
		}
		if(col.gameObject.name=="PaddleGreen") {
			// A factor of 2.2 sends the normal component back at 1.2 times its size, so a paddle
			// hit speeds the ball up; the cap in Update holds it to at most 4.
			direction += -(2.2f*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
			// The tag records ownership: later target hits, wall hits and points follow this
			// color.
			tag = "green";	
			GetComponent<Renderer>().material = materials[1];
		}
		if(col.gameObject.name=="PaddleRed") {
			direction += -(2.2f*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
			tag = "red";
			GetComponent<Renderer>().material = materials[2];
		}
		if(col.gameObject.name=="PaddleBlue") {
			direction += -(2.2f*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
			tag = "blue";
			GetComponent<Renderer>().material = materials[3];
		}
		if(col.gameObject.name=="PaddlePurple") {
			direction += -(2.2f*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
			tag = "purple";
			GetComponent<Renderer>().material = materials[4];
		}
		if(col.gameObject.tag =="Target") {
			direction += -(2*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
			// A colored ball removes every target except its own color's; a neutral ball removes
			// any target.
			if(tag == "green" && col.gameObject.name != "GreenTarget(Clone)")
				Destroy(col.gameObject);
			if(tag == "red" && col.gameObject.name != "RedTarget(Clone)")
				Destroy(col.gameObject);
			if(tag == "blue" && col.gameObject.name != "BlueTarget(Clone)")
				Destroy(col.gameObject);
			if(tag == "purple" && col.gameObject.name != "PurpleTarget(Clone)")
				Destroy(col.gameObject);
			if(tag == "Untagged")
				Destroy(col.gameObject);
		}
		
		// A wall hit scores 50 while that wall's paddle is still active, so this is read before
		// the paddle is turned into a ship below.
		if(col.gameObject.name == "WallGreen" && tag != "green" && gPaddle.gameObject.activeSelf)
			score = 50;
		if(col.gameObject.name == "WallRed" && tag != "red" && rPaddle.gameObject.activeSelf)
			score = 50;
		if(col.gameObject.name == "WallBlue" && tag != "blue" && bPaddle.gameObject.activeSelf)
			score = 50;
		if(col.gameObject.name == "WallPurple" && tag != "purple" && pPaddle.gameObject.activeSelf)
			score = 50;
		// The ship replaces the paddle at a fixed position, green at (0,-80,0).
		if(col.gameObject.name == "WallGreen" && gPaddle.gameObject.activeSelf && tag != "green") {
			gShip.gameObject.SetActive(true);
			gPaddle.gameObject.SetActive(false);
			gShip.gameObject.transform.position = new Vector3(0, -80, 0);

		}
		if(col.gameObject.name == "WallRed" && rPaddle.gameObject.activeSelf && tag != "red") {
			rShip.gameObject.SetActive(true);
			rPaddle.gameObject.SetActive(false);
			rShip.gameObject.transform.position = new Vector3(0, 80, 0);

		}
		if(col.gameObject.name == "WallBlue" && bPaddle.gameObject.activeSelf && tag != "blue") {
			bShip.gameObject.SetActive(true);
			bPaddle.gameObject.SetActive(false);
			bShip.gameObject.transform.position = new Vector3(-80, 0, 0);

		}
		if(col.gameObject.name == "WallPurple" && pPaddle.gameObject.activeSelf && tag != "purple") {
			pShip.gameObject.SetActive(true);
			pPaddle.gameObject.SetActive(false);
			pShip.gameObject.transform.position = new Vector3(80, 0, 0);

		}
		
		if(col.gameObject.name == "Ball" ) {
			direction += -(2*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
		}
		if(col.gameObject.name == "Ball(Clone)" ) {
			direction += -(2*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
		}
		if(col.gameObject.name=="AsteroidBig(Clone)") {
			direction += -(1.9f*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
		}
		if(col.gameObject.name=="AsteroidMedium(Clone)") {
			direction += -(2*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
		}
		if(col.gameObject.name=="AsteroidSmall(Clone)") {
			direction += -(2.2f*Vector3.Dot(direction,col.contacts[0].normal) * col.contacts[0].normal);
		}
		if(col.gameObject.name=="Bullet") {
			Destroy(col.gameObject);
		}
		
		
		
		// Points per contact: another ball 10, asteroids 5, 10 or 20 as size falls, a paddle 100.
		if(col.gameObject.name == "Ball") 
			score = 10;
		if(col.gameObject.name == "Ball(Clone)") 
			score = 10;
		if(col.gameObject.name=="AsteroidBig(Clone)") 
			score = 5;
		if(col.gameObject.name=="AsteroidMedium(Clone)")
			score = 10;
		if(col.gameObject.name=="AsteroidSmall(Clone)")
			score = 20;
		if(col.gameObject.name=="PaddleGreen") 
			score = 100;
		if(col.gameObject.name=="PaddleRed") 
			score = 100;
		if(col.gameObject.name=="PaddleBlue") 
			score = 100;
		if(col.gameObject.name=="PaddlePurple") 
			score = 100;
		// Only the ball's current color is credited, after any paddle hit above has recolored it,
		// so a paddle hit pays 100 to that paddle's color; a neutral ball credits nobody.
		if(tag == "green") {
			float gscore = gScore.transform.position.z + score;
			gScore.transform.position = new Vector3(gScore.transform.position.x, gScore.transform.position.y, gscore);
		}
		if(tag == "red") {
			float rscore = rScore.transform.position.z + score;
			rScore.transform.position = new Vector3(rScore.transform.position.x, rScore.transform.position.y, rscore);
		}
		if(tag == "blue") {
			float bscore = bScore.transform.position.z + score;
			bScore.transform.position = new Vector3(bScore.transform.position.x, bScore.transform.position.y, bscore);
		}
		if(tag == "purple") {
			float pscore = pScore.transform.position.z + score;
			pScore.transform.position = new Vector3(pScore.transform.position.x, pScore.transform.position.y, pscore);
		}
	}
	

	/// <summary>
	/// Once no camera renders the ball, it is sent back to the origin.
	/// </summary>
	public void OnBecameInvisible() {
    		transform.position = Vector3.zero;
	}
}
