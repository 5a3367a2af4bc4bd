/*
 * Spins the object every frame by RotSpeed degrees per second around each axis, added to its
 * current Euler angles.
 */
using System;
using UnityEngine;

[Serializable()]
public class RotateScr : MonoBehaviour
{
    public Vector3 RotSpeed;

    public virtual void Update()
    {
        Vector3 angles;
        Quaternion rotation;
        // Scaled by deltaTime, so the spin stops while timeScale is 0.
        angles = this.transform.rotation.eulerAngles + RotSpeed * UnityEngine.Time.deltaTime;
        rotation = this.transform.rotation;
        rotation.eulerAngles = angles;
        this.transform.rotation = rotation;
    }

    public virtual void Main()
    {
    }
}
