/*
 * Gives the object a random starting pitch, then turns it slightly about its X and Y axes every
 * frame.
 */
using UnityEngine;
using System;

[Serializable]
public class SkyBoxCameraSc : MonoBehaviour
{
    public void Start()
    {
        float rand = 0;


        rand = UnityEngine.Random.Range(0f, 360f);
        this.gameObject.transform.Rotate(new Vector3(rand, 0, 0));
        // rotation.x is a quaternion component, not the angle in degrees.
        print(rand + ", " + this.gameObject.transform.rotation.x); //回転反映結果を出力できるっぽい？

    }

    public void Update()
    {
        this.gameObject.transform.Rotate(new Vector3(0.002f, 0.01f, 0));

    }

    public virtual void Main()
    {
    }
}
