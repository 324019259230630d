/*
 * Clamps this object's x position to the range [-85, 85] every frame, snapping it to the nearest
 * limit whenever it strays past.
 */
using System;
using UnityEngine;


[Serializable]
public class Paddle : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!(transform.position.x >= -85f))
		{
			Vector3 vector = transform.position;
			vector.x = -85;
			transform.position = vector;
		}
		if (!(transform.position.x <= 85f))
		{
			Vector3 vector = transform.position;
			vector.x = 85;
			transform.position = vector;
		}
	}
}
