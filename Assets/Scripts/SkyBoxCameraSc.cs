using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class SkyBoxCameraSc : MonoBehaviour
{
    public void Start()
    {
        float rand = 0;


        rand = UnityEngine.Random.Range((float)0,(float)360);
        this.gameObject.transform.Rotate((new Vector3(((float)rand),((float)0),((float)0))));
        // rotation.x is a quaternion component, not the tilt in degrees, so the logged value
        // differs from rand.
        print((((object)((rand)) + ", ")) + (((object)this.gameObject.transform.rotation.x))); //回転反映結果を出力できるっぽい？

    }

    public void Update()
    {
        // Rotation is per frame, not scaled by deltaTime, so drift speed follows frame rate.
        this.gameObject.transform.Rotate(((new Vector3(((float)0.002),((float)0.01), ((float)0)))));

    }

    public virtual void Main()
    {
    }
}
