/*
 * Clamps this object's y position to the range [-85, 85] every frame, snapping it to the nearest
 * limit when it goes past.
 */
using System;
using UnityEngine;


[Serializable]
public class SidePaddles : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!(transform.position.y >= -85f))
		{
			Vector3 vector = transform.position;
			vector.y = -85;
			transform.position = vector;
		}
		if (!(transform.position.y <= 85f))
		{
			Vector3 vector = transform.position;
			vector.y = 85;
			transform.position = vector;
		}
	}
}
