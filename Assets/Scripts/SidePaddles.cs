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
			int num = -85;
			Vector3 vector = transform.position;
			vector.y = num;
			Vector3 vector2 = transform.position = vector;
		}
		if (!(transform.position.y <= 85f))
		{
			int num2 = 85;
			Vector3 vector3 = transform.position;
			vector3.y = num2;
			Vector3 vector4 = transform.position = vector3;
		}
	}
}
