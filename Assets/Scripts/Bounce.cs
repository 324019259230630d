/*
 * A short-lived spark that flies off in a random direction and destroys itself after covering a
 * random distance.
 */
using UnityEngine;

[System.Serializable]
public class Bounce :  MonoBehaviour {
	public float scaleCurrent;
	public Vector3 startPosition;
	public float distance;
	public Vector3 direction;
	
	/// <summary>
	/// The spark takes a random rotation of whole degrees 0..359 about each axis.
	/// </summary>
	public void Start () {
		startPosition = transform.position;
		transform.rotation = Quaternion.Euler(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));
		
		direction = new Vector3(Random.Range(-100, 100), Random.Range(-100, 100), -0.01f);
		direction /= 100;
		// Distance is a whole number from 20 to 49; with a step of (0.5,0.5,-0.01), about 0.71, a
		// distance of 30 ends after 43 frames.
		distance = Random.Range(20, 50);
	}
	
	public void Update () {
		distance -= direction.magnitude;
		transform.position  = transform.position + direction;
		if(distance<0)
			Destroy(gameObject);
	}
}
