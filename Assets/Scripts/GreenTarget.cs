/*
 * Places its object at a random whole-number x from -100 to 99 when it starts; the other handlers
 * do nothing.
 */
using System;
using UnityEngine;


[Serializable]
public class GreenTarget : MonoBehaviour
{
	public virtual void Start()
	{
		Vector3 vector = transform.position;
		vector.x = UnityEngine.Random.Range(-100, 100);
		transform.position = vector;
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollision(Collision col)
	{
	}
}
