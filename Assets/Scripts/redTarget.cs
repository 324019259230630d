using System;
using UnityEngine;


[Serializable]
public class redTarget : MonoBehaviour
{
	public virtual void Start()
	{
		// Random whole x from -100 to 99.
		int num = UnityEngine.Random.Range(-100, 100);
		Vector3 vector = transform.position;
		vector.x = num;
		Vector3 vector2 = transform.position = vector;
	}

	public virtual void Update()
	{
	}
}
