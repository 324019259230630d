/*
 * Moves the purple player's bullet 2 units per frame along its local x axis in the z = 0 plane,
 * and handles what it hits in OnCollisionEnter. A hit on the ball recolours it and tags it purple,
 * a hit on an asteroid splits it into smaller prefab copies, and each hit picks a point value. The
 * bullet is destroyed unless it struck a paddle. The points go into the z position of the
 * "ScorePurple" object found in Start, so that object must exist before the first hit. Leaving the
 * camera view also removes the bullet, and so does a contact that persists.
 */
using System;
using UnityEngine;


[Serializable]
public class PurpleBullet : MonoBehaviour
{
	public GameObject[] newAsteroidLarge;

	public GameObject[] newAsteroidBig;

	public GameObject[] newAsteroidMedium;

	public GameObject[] newAsteroidSmall;

	public Vector3 direction;

	public GameObject pScore;

	public Material[] materials;

	public virtual void Start()
	{
		pScore = GameObject.Find("ScorePurple");
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.right * 2f);
		Vector3 vector = transform.position;
		vector.z = 0;
		transform.position = vector;
	}

	/// <summary>
	/// This runs for every step a contact lasts past its first, so even a paddle contact that
	/// persists ends the bullet.
	/// </summary>
	public virtual void OnCollisionStay(Collision col)
	{
		Destroy(gameObject);
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		// Read once before anything is destroyed; every splitting branch below spawns its pieces
		// at this point.
		Vector3 pos = col.gameObject.transform.position;
		int num = 0;
		if (col.gameObject.name == "Ball" || col.gameObject.name == "Ball(Clone)")
		{
			// Index 4 must be the purple material, so materials needs at least five entries.
			col.gameObject.GetComponent<Renderer>().material = materials[4];
			col.gameObject.tag = "purple";
			num = 1;
		}
		// Names are compared exactly, so only spawned copies split. Each step uses the next size's
		// prefabs: huge to large, large to big, big to medium, and medium to small.
		if (col.gameObject.name == "AsteroidHuge(Clone)")
		{
			// Copies take the prefab position, set to the hit asteroid just before.
			newAsteroidLarge[0].transform.position = pos;
			Instantiate(newAsteroidLarge[0]);
			newAsteroidLarge[1].transform.position = pos;
			Instantiate(newAsteroidLarge[1]);
			// Huge 1, large 3, big 5, medium 10, small 25, any ship 50.
			num = 1;
			Destroy(col.gameObject);
		}
		if (col.gameObject.name == "AsteroidLarge(Clone)")
		{
			newAsteroidBig[0].transform.position = pos;
			Instantiate(newAsteroidBig[0]);
			newAsteroidBig[1].transform.position = pos;
			Instantiate(newAsteroidBig[1]);
			num = 3;
			Destroy(col.gameObject);
		}
		if (col.gameObject.name == "AsteroidBig(Clone)")
		{
			newAsteroidMedium[0].transform.position = pos;
			Instantiate(newAsteroidMedium[0]);
			newAsteroidMedium[1].transform.position = pos;
			Instantiate(newAsteroidMedium[1]);
			num = 5;
			Destroy(col.gameObject);
		}
		if (col.gameObject.name == "AsteroidMedium(Clone)")
		{
			newAsteroidSmall[0].transform.position = pos;
			Instantiate(newAsteroidSmall[0]);
			newAsteroidSmall[1].transform.position = pos;
			Instantiate(newAsteroidSmall[1]);
			newAsteroidSmall[2].transform.position = pos;
			Instantiate(newAsteroidSmall[2]);
			num = 10;
			Destroy(col.gameObject);
		}
		if (col.gameObject.name == "AsteroidSmall(Clone)")
		{
			num = 25;
			Destroy(col.gameObject);
		}
		// Each name matches at most one branch, so num holds exactly one value by the time the
		// score is updated.
		if (col.gameObject.name == "ShipGreen")
		{
			num = 50;
		}
		if (col.gameObject.name == "ShipRed")
		{
			num = 50;
		}
		if (col.gameObject.name == "ShipBlue")
		{
			num = 50;
		}
		if (col.gameObject.name == "ShipPurple")
		{
			num = 50;
		}
		bool dontDie = false;
		if (col.gameObject.name == "PaddleGreen")
		{
			dontDie = true;
		}
		if (col.gameObject.name == "PaddleRed")
		{
			dontDie = true;
		}
		if (col.gameObject.name == "PaddleBlue")
		{
			dontDie = true;
		}
		if (col.gameObject.name == "PaddlePurple")
		{
			dontDie = true;
		}
		// Bullets pass through paddles and vanish on anything else.
		if (!dontDie)
		{
			Destroy(gameObject);
		}
		// The score lives in the z position of the score object.
		float newScore = pScore.transform.position.z + num;
		Vector3 vector = pScore.transform.position;
		vector.z = newScore;
		pScore.transform.position = vector;
	}

	public virtual void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
}
