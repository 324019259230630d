using UnityEngine;

/// <summary>
/// Moves, colours, splits asteroids and awards points on hit. The colour tag ("green", "red",
/// "blue", "purple") picks both the material and whose score is credited.
/// </summary>
public class Bullet : MonoBehaviour {
	public GameObject[] newAsteroidLarge;
	public GameObject[] newAsteroidBig;
	public GameObject[] newAsteroidMedium;
	public GameObject[] newAsteroidSmall;
	public Vector3 direction;
	public GameObject gScore;
	public GameObject rScore;
	public GameObject bScore;
	public GameObject pScore;
	public Material[] materials;
	
	/// <summary>
	/// Materials are indexed 1 to 4 by colour. Any other tag keeps the prefab's own material.
	/// </summary>
	void Start(){
		//assign color to bullet based on tag
		if (this.tag == "green") GetComponent<Renderer>().material = materials[1];
		if (this.tag == "red") GetComponent<Renderer>().material = materials[2];
		if (this.tag == "blue") GetComponent<Renderer>().material = materials[3];
		if (this.tag == "purple") GetComponent<Renderer>().material = materials[4];
		
		//find scores for players
		gScore = GameObject.Find ("ScoreGreen");
		rScore = GameObject.Find ("ScoreRed");
		bScore = GameObject.Find ("ScoreBlue");
		pScore = GameObject.Find ("ScorePurple");
	}
	/// <summary>
	/// The material is set again every frame, so a tag changed after spawning still shows in the
	/// bullet's colour.
	/// </summary>
	void Update () {
		if (this.tag == "green") GetComponent<Renderer>().material = materials[1];
		if (this.tag == "red") GetComponent<Renderer>().material = materials[2];
		if (this.tag == "blue") GetComponent<Renderer>().material = materials[3];
		if (this.tag == "purple") GetComponent<Renderer>().material = materials[4];
		
		//move in the direction it was shot in
		transform.Translate(Vector3.right *2);
		
		//stay flat on X, Y
		Vector3 temp = transform.position;
		temp.z = 0;
		transform.position = temp;
	}

	
	void OnCollisionStay(Collision col){//if it ever gets stuck, delet it
		Destroy(this.gameObject);
	}

	/// <summary>
	/// Each target sets one point value in change. Anything unmatched leaves it at 0, so the score
	/// update below adds nothing.
	/// </summary>
	void OnCollisionEnter(Collision col){//if it hit something, break it apart
		Vector3 loc;
		
		int change = 0;
		loc = col.gameObject.transform.position;
		// Hitting the ball recolours it and hands it the bullet's tag for 25 points. The ball is
		// not destroyed.
		if (col.gameObject.name == "Ball") {
			//change balls color to bullets color, give it its tag
			if (this.tag == "green"){
				col.gameObject.GetComponent<Renderer>().material.color = Color.green;
				col.gameObject.tag = "green";
			}
			if (this.tag == "blue"){
				col.gameObject.GetComponent<Renderer>().material.color = Color.blue;
				col.gameObject.tag = "blue";
			}
			if (this.tag == "red"){
				col.gameObject.GetComponent<Renderer>().material.color = Color.red;
				col.gameObject.tag = "red";
			}
			if (this.tag == "purple"){
				col.gameObject.GetComponent<Renderer>().material.color = Color.magenta;
				col.gameObject.tag = "purple";
			}
			change = 25;
		}
		if (col.gameObject.name == "AsteroidHuge(Clone)") {
			//spawn two large asteroids at the spot it was hit by this bullet
			newAsteroidLarge[0].transform.position = loc;
			Instantiate(newAsteroidLarge[0]);
			newAsteroidLarge[1].transform.position = loc;
			Instantiate(newAsteroidLarge[1]);
			change = 3;
			Destroy(col.gameObject);//kill original
		}
		// The split chain runs Huge to 2 Large (3 pts), Large to 2 Big (3), Big to 2 Medium (5),
		// Medium to 3 Small (10), and Small is simply destroyed (25).
		if (col.gameObject.name == "AsteroidLarge(Clone)") {
			newAsteroidBig[0].transform.position = loc;
			Instantiate(newAsteroidBig[0]);
			newAsteroidBig[1].transform.position = loc;
			Instantiate(newAsteroidBig[1]);
			change = 3;
			Destroy(col.gameObject);
		}
		if (col.gameObject.name == "AsteroidBig(Clone)") {
			newAsteroidMedium[0].transform.position = loc;
			Instantiate(newAsteroidMedium[0]);
			newAsteroidMedium[1].transform.position = loc;
			Instantiate(newAsteroidMedium[1]);
			change = 5;
			Destroy(col.gameObject);
		}
		if (col.gameObject.name == "AsteroidMedium(Clone)") {
			newAsteroidSmall[0].transform.position = loc;
			Instantiate(newAsteroidSmall[0]);
			newAsteroidSmall[1].transform.position = loc;
			Instantiate(newAsteroidSmall[1]);
			newAsteroidSmall[2].transform.position = loc;
			Instantiate(newAsteroidSmall[2]);
			change = 10;
			Destroy(col.gameObject);
		}
		if (col.gameObject.name == "AsteroidSmall(Clone)") {
			//the player gets 25 points for destroying an asteroid
			change = 25;
			Destroy(col.gameObject);
		}

		//players get 50 points for destroying an enemy ship
		if (col.gameObject.name == "ShipGreen") change = 50;
		if (col.gameObject.name == "ShipRed") change = 50;
		if (col.gameObject.name == "ShipBlue") change = 50;
		if (col.gameObject.name == "ShipPurple") change = 50;
		
		//dont kill bullet if it hits a player's paddle (it bounces off it)
		bool dontDie = false;
		if (col.gameObject.name == "PaddleGreen") dontDie = true;
		if (col.gameObject.name == "PaddleRed") dontDie = true;
		if (col.gameObject.name == "PaddleBlue") dontDie = true;
		if (col.gameObject.name == "PaddlePurple") dontDie = true;
		// Destroy takes effect at the end of the frame, so the score update below still runs after
		// this call.
		if (!dontDie) Destroy(this.gameObject);//not a paddle, kill bullet
		
		//if somethings dead, change a score
		if (this.tag == "green"){
			float MyNewPos = gScore.transform.position.z + change;
			Vector3 GPos = gScore.transform.position;
			GPos.z = MyNewPos;
			gScore.transform.position = GPos;
		}
		if (this.tag == "red"){
			float MyNewPos = rScore.transform.position.z + change;
			Vector3 RPos = rScore.transform.position; 
			RPos.z =MyNewPos;
			rScore.transform.position= RPos;
		}
		if (this.tag == "blue"){
			float MyNewPos = bScore.transform.position.z + change;
			Vector3 BPos = bScore.transform.position;
			BPos.z = MyNewPos;
			bScore.transform.position = BPos;
		}
		if (this.tag == "purple"){
			float MyNewPos = pScore.transform.position.z + change;
			Vector3 PPos = pScore.transform.position;
			PPos.z = MyNewPos;
			pScore.transform.position  = PPos;
		}
	}

	void OnBecameInvisible(){//if bullet hits the edge of the screen, kill it
		Destroy (this.gameObject);
	}

}
