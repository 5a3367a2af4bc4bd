using System;
using UnityEngine;

/// <summary>
/// Spins by RotSpeed degrees per second per axis.
/// </summary>
[Serializable()]
public class RotateScr : MonoBehaviour
{
    public Vector3 RotSpeed;

    public virtual void Update()
    {
        Vector3 v;
        Quaternion t;
        // Passing through Euler angles can jump near 90° pitch, where the angle set is not unique.
        v = this.transform.rotation.eulerAngles + RotSpeed * UnityEngine.Time.deltaTime;
        t = this.transform.rotation;
        t.eulerAngles = v;
        this.transform.rotation = t;
    }

    public virtual void Main()
    {
    }
}
