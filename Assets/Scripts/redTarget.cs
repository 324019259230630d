/*
 * Places the target once, at start, at a random x column and then leaves it fixed.
 */
using System;
using UnityEngine;


[Serializable]
public class redTarget : MonoBehaviour
{
	public virtual void Start()
	{
		// Random whole x from -100 to 99.
		Vector3 vector = transform.position;
		vector.x = UnityEngine.Random.Range(-100, 100);
		transform.position = vector;
	}

	public virtual void Update()
	{
	}
}
