/*
 * Runs the blue ship that stands in for the blue paddle after it is knocked out: the ship wraps
 * around the play area and, on touching anything not tagged Jump, switches back to the paddle at
 * (-90,0,0).
 */
using UnityEngine;

[System.Serializable]
public class BlueShip :  MonoBehaviour {
	private Vector3 direction;
	private float face;
	private	Vector3 temp;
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

	public void Start () {
	direction = Vector3.zero;
	face  = 0;
	rotateBy = -5*(Mathf.PI/180);
	// Zero bounciness stops the ship rebounding from contacts.
	GetComponent<Collider>().material.bounciness = 0;
	canShoot = true;
	
	// Looked up once; Find sees only objects that are active at this moment.
	gPaddle = GameObject.Find("PaddleGreen");
	bPaddle = GameObject.Find("PaddleBlue");
	pPaddle = GameObject.Find("PaddlePurple");
	rPaddle = GameObject.Find("PaddleRed");
	gShip = GameObject.Find("ShipGreen");
	bShip = GameObject.Find("ShipBlue");
	pShip = GameObject.Find("ShipPurple");
	rShip = GameObject.Find("ShipRed");
	
	}
	public void Update () {
		// Leaving ±105 moves the ship 210 units to the opposite edge, so x = -106 becomes 104.
		if (transform.position.x < -105)
			transform.position += new Vector3(210, 0, 0);
		if (transform.position.x > 105)
			transform.position -= new Vector3(210, 0, 0);
		if (transform.position.y < -105)
			transform.position += new Vector3(0, 210, 0);
		if (transform.position.y > 105)
			transform.position -= new Vector3(0, 210, 0);
	}

	public void OnCollisionEnter (Collision col) {
	if(col.gameObject.tag !="Jump"){
		bShip.gameObject.SetActive(false);
		bPaddle.gameObject.SetActive(true);
		bPaddle.gameObject.transform.position = new Vector3(-90, 0, 0);
		}
	}
}
