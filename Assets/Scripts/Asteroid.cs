/*
 * Drifts an asteroid across the play area at a speed set by its size, keeps it within roughly ±100
 * on x and y, and mirrors its velocity off paddles, borders, targets and smaller asteroids. The
 * inCol flag is set on the first contact and cleared by OnCollisionExit, so each touch bounces
 * only once.
 */
using UnityEngine;

[System.Serializable]
public class Asteroid :  MonoBehaviour {
	public Vector3 direction;
	public float speed;
	public bool inCol;
	public float riseTime;

	public void Start () {
		inCol = false;
		// Speed comes from the clone's name; a name matching none of these keeps the serialized
		// speed.
		if(gameObject.name == "AsteroidHuge(Clone)")
			speed = 0.1f;
		if(gameObject.name == "AsteroidLarge(Clone)")
			speed = 0.3f;
		if(gameObject.name == "AsteroidBig(Clone)")
			speed = 0.5f;
		if(gameObject.name == "AsteroidMedium(Clone)")
			speed = 0.7f;
		if(gameObject.name == "AsteroidSmall(Clone)")
			speed = 0.9f;
		// Integer Random.Range excludes the upper bound, so each component is -7..6; an all-zero
		// pick would normalize to zero, so it is drawn again.
		do {
			direction = new Vector3(Random.Range(-7, 7), Random.Range(-7, 7), 0);
		} while(direction.x == 0 && direction.y == 0);
		direction = Vector3.Normalize(direction)*speed;
	}
	public void Update () {
		// The step is a fixed amount per frame, not scaled by frame time.
		transform.position += direction;
		transform.Rotate(0, 0, 0.1f);
		
		// Past ±100 the asteroid is pulled 20 units back inward rather than moved to the opposite
		// side.
		if(transform.position.x < -100)
			transform.position += new Vector3(20, 0, 0);
		if(transform.position.x > 100)
			transform.position -= new Vector3(20, 0, 0);
		if(transform.position.y < -100)
			transform.position += new Vector3(0, 20, 0);
		if(transform.position.y > 100)
			transform.position -= new Vector3(0, 20, 0);
		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
	}
	public void OnCollisionEnter (Collision col) {
		if(!inCol) {
		bool flag = false;
		inCol = true;
		if(col.gameObject.name=="AsteroidLarge(Clone)")
			flag = true;
		if(col.gameObject.name=="AsteroidBig(Clone)")
			flag = true;
		if(col.gameObject.name=="AsteroidMedium(Clone)")
			flag = true;
		if(col.gameObject.name=="AsteroidSmall(Clone)")
			flag = true;
		if(col.gameObject.name=="PaddleGreen")
			flag = true;
		if(col.gameObject.name=="PaddleRed")
			flag = true;
		if(col.gameObject.name=="PaddleBlue")
			flag = true;
		if(col.gameObject.name=="PaddlePurple")
			flag = true;
		if(col.gameObject.tag=="Border")
			flag = true;
		if(col.gameObject.tag=="Target")
			flag = true;
			
		if(flag) {
			// Update runs once more so the asteroid steps before its velocity is reflected.
			Update();
			doBounce(col);
		}
		}
	}
	public void OnCollisionExit (Collision col) {
		inCol = false;
	}
	public void doBounce(Collision col) {
		// Reflects direction across the first contact normal: (0.3,0,0) against normal (-1,0,0)
		// becomes (-0.3,0,0), keeping its speed for a unit normal.
		direction += -(2*Vector3.Dot(direction, col.contacts[0].normal)*col.contacts[0].normal);
	}
}
