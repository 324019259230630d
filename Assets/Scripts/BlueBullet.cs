/*
 * Flies a blue shot forward, turns any ball it hits blue, splits asteroids into the next size
 * down, and adds points to the z coordinate of ScoreBlue. It is destroyed on any contact except a
 * paddle, on lingering contact, and when it leaves view.
 */
using UnityEngine;

[System.Serializable]
public class BlueBullet :  MonoBehaviour {
	/// <summary>
	/// Prefabs for the fragments; the Large, Big and Medium arrays need two entries each, Small
	/// needs three.
	/// </summary>
	public GameObject[] newAsteroidLarge;
	public GameObject[] newAsteroidBig;
	public GameObject[] newAsteroidMedium;
	public GameObject[] newAsteroidSmall;
	public Vector3 direction;
	public GameObject bScore;
	
	public Material[] materials;



	public void Start () {
		bScore = GameObject.Find("ScoreBlue");
	}
	public void Update () {
		// Moves two units per frame along its own right axis.
		transform.Translate(Vector3.right*2);
		Vector3 pos = transform.position;
		pos.z = 0;
		transform.position = pos;
	}
	public void OnCollisionStay(Collision col) {
		Destroy(gameObject);
	}
	public void OnCollisionEnter (Collision col) {
		Vector3 pos;
		int score = 0;
		pos = col.gameObject.transform.position;
		// materials[3] is the same blue index Ball uses, so a ball hit by this shot now scores for
		// blue.
		if (col.gameObject.name =="Ball" || col.gameObject.name =="Ball(Clone)") {
		col.gameObject.GetComponent<Renderer>().material = materials[3];
		col.gameObject.tag = "blue";
		score = 1;
		}
		if (col.gameObject.name == "AsteroidHuge(Clone)") {
			// The position is written onto the prefab first, so each copy appears at the hit
			// asteroid.
			newAsteroidLarge[0].transform.position = pos;
			Instantiate(newAsteroidLarge[0]);
			newAsteroidLarge[1].transform.position = pos;
			Instantiate(newAsteroidLarge[1]);
			score = 1;
			Destroy(col.gameObject);
		}
		if(col.gameObject.name=="AsteroidLarge(Clone)") {
			newAsteroidBig[0].transform.position = pos;
			Instantiate(newAsteroidBig[0]);
			newAsteroidBig[1].transform.position = pos;
			Instantiate(newAsteroidBig[1]);
			score = 3;
			Destroy(col.gameObject);
		}
		if(col.gameObject.name=="AsteroidBig(Clone)") {
			newAsteroidMedium[0].transform.position = pos;
			Instantiate(newAsteroidMedium[0]);
			newAsteroidMedium[1].transform.position = pos;
			Instantiate(newAsteroidMedium[1]);
			score = 5;
			Destroy(col.gameObject);
		}
		// A medium asteroid breaks into three small ones; each larger size breaks into two.
		if(col.gameObject.name=="AsteroidMedium(Clone)") {
			newAsteroidSmall[0].transform.position = pos;
			Instantiate(newAsteroidSmall[0]);
			newAsteroidSmall[1].transform.position = pos;
			Instantiate(newAsteroidSmall[1]);
			newAsteroidSmall[2].transform.position = pos;
			Instantiate(newAsteroidSmall[2]);
			score = 10;
			Destroy(col.gameObject);
		}
		// Points rise as asteroids shrink: 1, 3, 5, 10, then 25 for a small one.
		if(col.gameObject.name=="AsteroidSmall(Clone)") {
			score = 25;
			Destroy(col.gameObject);
		}
		if(col.gameObject.name=="ShipGreen") {
			score = 50;
		}
		if(col.gameObject.name=="ShipRed") {
			score = 50;
		}
		if(col.gameObject.name=="ShipBlue") {
			score = 50;
		}
		if(col.gameObject.name=="ShipPurple") {
			score = 50;
		}
		// Paddles let the shot pass through intact and add nothing, since score stays 0.
		bool dontDie = false;
		if(col.gameObject.name == "PaddleGreen")
			dontDie = true;
		if(col.gameObject.name == "PaddleRed")
			dontDie = true;
		if(col.gameObject.name == "PaddleBlue")
			dontDie = true;
		if(col.gameObject.name == "PaddlePurple")
			dontDie = true;
		if(!dontDie)
			Destroy(gameObject);
		// Points are still added after Destroy is called, because Destroy takes effect only at the
		// end of the frame.
		float newScore = bScore.transform.position.z + score;
		bScore.transform.position = new Vector3(bScore.transform.position.x, bScore.transform.position.y, newScore);
	}
	public void OnBecameInvisible() {
		Destroy(gameObject);
	}
}
