/*
 * Wraps the purple ship around a square play area and turns it back into the purple paddle when it
 * hits anything not tagged "Jump". Start caches the four paddles and four ships by name.
 * GameObject.Find returns only active objects, so PaddlePurple and ShipPurple must both be active
 * when Start runs, or the swap in OnCollisionEnter has nothing to act on. Update checks x before
 * y, and each axis wraps at most once per frame.
 */
using System;
using UnityEngine;


[Serializable]
public class PurpleShip : MonoBehaviour
{
	private Vector3 direction;

	private float face;

	private Vector3 temp;

	private Vector3 faceV;

	private float rotateBy;

	private bool canShoot;

	private GameObject gPaddle;

	private GameObject bPaddle;

	private GameObject pPaddle;

	private GameObject rPaddle;

	private GameObject gShip;

	private GameObject bShip;

	private GameObject pShip;

	private GameObject rShip;

	public virtual void Start()
	{
		direction = Vector3.zero;
		face = 0f;
		// -5 degrees in radians.
		rotateBy = -0.08726647f;
		// With zero bounciness on this collider's material, the ship's contacts do not rebound it.
		GetComponent<Collider>().material.bounciness = 0f;
		canShoot = true;
		gPaddle = GameObject.Find("PaddleGreen");
		bPaddle = GameObject.Find("PaddleBlue");
		pPaddle = GameObject.Find("PaddlePurple");
		rPaddle = GameObject.Find("PaddleRed");
		gShip = GameObject.Find("ShipGreen");
		bShip = GameObject.Find("ShipBlue");
		pShip = GameObject.Find("ShipPurple");
		rShip = GameObject.Find("ShipRed");
	}

	public virtual void Update()
	{
		// Adding or subtracting 210 keeps the ship within [-105, 105] on each axis.
		if (!(transform.position.x >= -105f))
		{
			float num = transform.position.x + 210f;
			Vector3 vector = transform.position;
			vector.x = num;
			transform.position = vector;
		}
		if (!(transform.position.x <= 105f))
		{
			float num2 = transform.position.x - 210f;
			Vector3 vector3 = transform.position;
			vector3.x = num2;
			transform.position = vector3;
		}
		if (!(transform.position.y >= -105f))
		{
			float num3 = transform.position.y + 210f;
			Vector3 vector5 = transform.position;
			vector5.y = num3;
			transform.position = vector5;
		}
		if (!(transform.position.y <= 105f))
		{
			float num4 = transform.position.y - 210f;
			Vector3 vector7 = transform.position;
			vector7.y = num4;
			transform.position = vector7;
		}
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		if (!(col.gameObject.tag == "Jump"))
		{
			// Deactivating the ship stops its Update and collision callbacks until it is made
			// active again.
			pShip.gameObject.SetActive(false);
			pPaddle.gameObject.SetActive(true);
			// Purple paddle respawns at x = 90 on the right side.
			pPaddle.gameObject.transform.position = new Vector3(90f,0f,0f);
		}
	}
}
