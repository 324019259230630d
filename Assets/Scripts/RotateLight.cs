/*
 * Turns its object a small fixed step about the z axis each frame.
 */
using System;
using UnityEngine;


[Serializable]
public class RotateLight : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.RotateAround(Vector3.forward, 0.01f);
	}
}
