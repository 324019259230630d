using System;
using UnityEngine;


[Serializable]
public class purpleTarget : MonoBehaviour
{
	public virtual void Start()
	{
		// Random whole y from -100 to 99.
		int num = UnityEngine.Random.Range(-100, 100);
		Vector3 vector = transform.position;
		vector.y = num;
		Vector3 vector2 = transform.position = vector;
	}

	public virtual void Update()
	{
	}
}
