using System;
using UnityEngine;


[Serializable]
public class RedBullet : MonoBehaviour
{
	public GameObject[] newAsteroidLarge;

	public GameObject[] newAsteroidBig;

	public GameObject[] newAsteroidMedium;

	public GameObject[] newAsteroidSmall;

	public Vector3 direction;

	public GameObject rScore;

	public Material[] materials;

	public virtual void Start()
	{
		rScore = GameObject.Find("ScoreRed");
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.right * 2f);
		float num = 0f;
		Vector3 vector = transform.position;
		vector.z = num;
		Vector3 vector2 = transform.position = vector;
	}

	public virtual void OnCollisionStay(Collision col)
	{
		Destroy(gameObject);
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		Vector3 zero = Vector3.zero;
		int num = 0;
		zero = col.gameObject.transform.position;
		if (col.gameObject.name == "Ball" || col.gameObject.name == "Ball(Clone)")
		{
			// Index 2 must be the red material.
			col.gameObject.GetComponent<Renderer>().material = materials[2];
			col.gameObject.tag = "red";
			num = 1;
		}
		if (col.gameObject.name == "AsteroidHuge(Clone)")
		{
			// Copies take the prefab position, set to the hit asteroid just before.
			newAsteroidLarge[0].transform.position = zero;
			Instantiate((UnityEngine.Object)newAsteroidLarge[0]);
			newAsteroidLarge[1].transform.position = zero;
			Instantiate((UnityEngine.Object)newAsteroidLarge[1]);
			// Huge 1, large 3, big 5, medium 10, small 25, any ship 50.
			num = 1;
			Destroy(col.gameObject);
		}
		if (col.gameObject.name == "AsteroidLarge(Clone)")
		{
			newAsteroidBig[0].transform.position = zero;
			Instantiate((UnityEngine.Object)newAsteroidBig[0]);
			newAsteroidBig[1].transform.position = zero;
			Instantiate((UnityEngine.Object)newAsteroidBig[1]);
			num = 3;
			Destroy(col.gameObject);
		}
		if (col.gameObject.name == "AsteroidBig(Clone)")
		{
			newAsteroidMedium[0].transform.position = zero;
			Instantiate((UnityEngine.Object)newAsteroidMedium[0]);
			newAsteroidMedium[1].transform.position = zero;
			Instantiate((UnityEngine.Object)newAsteroidMedium[1]);
			num = 5;
			Destroy(col.gameObject);
		}
		if (col.gameObject.name == "AsteroidMedium(Clone)")
		{
			newAsteroidSmall[0].transform.position = zero;
			Instantiate((UnityEngine.Object)newAsteroidSmall[0]);
			newAsteroidSmall[1].transform.position = zero;
			Instantiate((UnityEngine.Object)newAsteroidSmall[1]);
			newAsteroidSmall[2].transform.position = zero;
			Instantiate((UnityEngine.Object)newAsteroidSmall[2]);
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
		bool flag = false;
		if (col.gameObject.name == "PaddleGreen")
		{
			flag = true;
		}
		if (col.gameObject.name == "PaddleRed")
		{
			flag = true;
		}
		if (col.gameObject.name == "PaddleBlue")
		{
			flag = true;
		}
		if (col.gameObject.name == "PaddlePurple")
		{
			flag = true;
		}
		// Bullets pass through paddles and vanish on anything else.
		if (!flag)
		{
			Destroy(gameObject);
		}
		// The score lives in the z position of the score object.
		float num2 = rScore.transform.position.z + (float)num;
		Vector3 vector = rScore.transform.position;
		vector.z = num2;
		Vector3 vector2 = rScore.transform.position = vector;
	}

	public virtual void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
}
