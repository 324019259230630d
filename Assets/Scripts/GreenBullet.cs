/*
 * Moves a projectile a fixed step along its own right axis every frame, kept on the z = 0 plane,
 * and on first contact reacts by the name of what it hit. Balls are recolored and tagged,
 * asteroids are destroyed and replaced by two or three smaller ones, and ships only award points.
 * The projectile survives contact with paddles but removes itself otherwise. Points are added to
 * the z coordinate of the object found as "ScoreGreen". The projectile is also removed when
 * contact lasts or when it leaves every camera's view.
 */
using System;
using UnityEngine;


[Serializable]
public class GreenBullet : MonoBehaviour
{
	public GameObject[] newAsteroidLarge;

	public GameObject[] newAsteroidBig;

	public GameObject[] newAsteroidMedium;

	public GameObject[] newAsteroidSmall;

	public Vector3 direction;

	public GameObject gScore;

	public Material[] materials;

	public virtual void Start()
	{
		// Looked up once by name; OnCollisionEnter adds the points from each hit to this object's
		// z position.
		gScore = GameObject.Find("ScoreGreen");
	}

	public virtual void Update()
	{
		// Translate works in local space by default, and the step is per frame, so the speed
		// follows the frame rate.
		transform.Translate(Vector3.right * 2f);
		Vector3 vector = transform.position;
		vector.z = 0;
		transform.position = vector;
	}

	public virtual void OnCollisionStay(Collision col)
	{
		// Lasting contact also removes the projectile, including against paddles, which
		// OnCollisionEnter spares.
		Destroy(gameObject);
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		Vector3 pos = col.gameObject.transform.position;
		// Points for this hit. Only one name branch can match, so, for example, AsteroidBig gives
		// 5, and any unlisted name gives 0.
		int num = 0;
		if (col.gameObject.name == "Ball" || col.gameObject.name == "Ball(Clone)")
		{
			// Needs at least two materials, since index 1 is used.
			col.gameObject.GetComponent<Renderer>().material = materials[1];
			col.gameObject.tag = "green";
			num = 1;
		}
		if (col.gameObject.name == "AsteroidHuge(Clone)")
		{
			// The prefab is moved to the hit asteroid first, and Instantiate copies it there.
			newAsteroidLarge[0].transform.position = pos;
			Instantiate(newAsteroidLarge[0]);
			newAsteroidLarge[1].transform.position = pos;
			Instantiate(newAsteroidLarge[1]);
			num = 1;
			// Destroy waits until the end of the frame, so the name checks below still read the
			// hit object safely.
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
			// A medium asteroid breaks into three pieces where the larger sizes break into two.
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
		if (!dontDie)
		{
			// Destruction is deferred, so the score update below still runs in this call.
			Destroy(gameObject);
		}
		// Example: score z at 40 and an AsteroidBig hit gives 45.
		float newScore = gScore.transform.position.z + num;
		Vector3 vector = gScore.transform.position;
		vector.z = newScore;
		gScore.transform.position = vector;
	}

	public virtual void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
}
