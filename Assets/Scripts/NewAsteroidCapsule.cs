/*
 * Gives each new asteroid a random material from matArray, a random orientation and a random
 * offset whose reach grows with its size, chosen by its object name.
 */
using System;
using UnityEngine;


[Serializable]
public class NewAsteroidCapsule : MonoBehaviour
{
	public Material[] matArray;

	public virtual void Start()
	{
		// An unmatched name keeps spread at 0, so the asteroid gets no offset.
		float spread = 0f;
		Vector3 right = Vector3.zero;
		gameObject.GetComponent<Renderer>().material = matArray[UnityEngine.Random.Range(0, matArray.Length)];
		// Asteroids are always instantiated copies, so the names carry "(Clone)".
		if (gameObject.name == "AsteroidHuge(Clone)")
		{
			spread = 20f;
		}
		if (gameObject.name == "AsteroidLarge(Clone)")
		{
			spread = 15f;
		}
		if (gameObject.name == "AsteroidBig(Clone)")
		{
			spread = 10f;
		}
		if (gameObject.name == "AsteroidMedium(Clone)")
		{
			spread = 5f;
		}
		if (gameObject.name == "AsteroidSmall(Clone)")
		{
			spread = 2f;
		}
		right.x = UnityEngine.Random.Range(0, 360);
		right.y = UnityEngine.Random.Range(0, 360);
		right.z = UnityEngine.Random.Range(0, 360);
		transform.Rotate(right.x, right.y, right.z);
		// Float Random.Range includes both ends, so an AsteroidBig moves up to 10 units each way.
		// The z value is drawn but not passed on.
		right.x = UnityEngine.Random.Range(-spread, spread);
		right.y = UnityEngine.Random.Range(-spread, spread);
		right.z = UnityEngine.Random.Range(-spread, spread);
		// The move is in local space after the random rotation, so its world direction follows
		// that rotation.
		transform.Translate(right.x, right.y, 0f);
	}

	public virtual void Update()
	{
	}
}
