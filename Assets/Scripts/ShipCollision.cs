/*
 * Empty component: its Start and Update do nothing.
 */
using System;
using UnityEngine;


[Serializable]
public class ShipCollision : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
