/*
 * Places the target at a random y from -100 to 99, keeping x and z.
 */
using UnityEngine;

[System.Serializable]
public class blueTarget :  MonoBehaviour {

	public void Start () {
	Vector3 temp = transform.position;
	temp.y = Random.Range(-100, 100);
	transform.position = temp;
	}
	public void Update () {
		
	}
}
