/*
 * Places the target once, at start, on a random y row and then leaves it in place.
 */
using System;
using UnityEngine;


[Serializable]
public class purpleTarget : MonoBehaviour
{
	public virtual void Start()
	{
		// Random whole y from -100 to 99.
		Vector3 vector = transform.position;
		vector.y = UnityEngine.Random.Range(-100, 100);
		transform.position = vector;
	}

	public virtual void Update()
	{
	}
}
