/*
 * Wraps a ship across a square field 210 units wide and handles its collisions. Start caches the
 * paddles and ships by name. Update moves the ship to the opposite edge when it passes ±105 on x
 * or y. Any collision with an object not tagged "Jump" hides ShipGreen and shows PaddleGreen at
 * startPos, whichever ship the script is attached to.
 */
using System;
using UnityEngine;


[Serializable]
public class Ship : MonoBehaviour
{
	private Vector3 direction;

	private float face;

	private Vector3 temp;

	private Vector3 faceV;

	private float rotateBy;

	private bool canShoot;

	public Vector3 startPos;

	public float startFace;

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
		face = 90f;
		rotateBy = -0.08726647f;
		// Reading Collider.material gives this collider its own material instance, so other
		// colliders keep their bounciness.
		GetComponent<Collider>().material.bounciness = 0f;
		canShoot = true;
		// GameObject.Find returns only active objects, so these must be active when Start runs.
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
		// Example: x = -106 becomes 104, and x = 106 becomes -104 in the next check.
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
		// Same wrap on y.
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
			// The swap always uses the green ship and paddle, whatever ship this is.
			gShip.gameObject.SetActive(false);
			gPaddle.gameObject.SetActive(true);
			gPaddle.gameObject.transform.position = startPos;
		}
	}
}
