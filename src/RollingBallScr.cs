/*
 * Slides the object along the x axis from minimum to maximum over duration seconds with SmoothStep
 * easing, and pins y and z to 0.
 */
using System;
using UnityEngine;

[Serializable()]
public class RollingBallScr : MonoBehaviour
{
    public float minimum;

    public float maximum;
    public float duration;

    private float startTime;

    public RollingBallScr()
    {
        this.minimum = 10;
        this.maximum = 20;
        this.duration = 5;
    }

    public virtual void Start()
    {
        this.startTime = UnityEngine.Time.time;
    }

    public virtual void Update()
    {
        float i;
        // i is the elapsed fraction, and SmoothStep clamps it, so x stays at maximum once duration
        // has passed. With the defaults, at 2.5 s i is 0.5 and x is 15.
        i = (UnityEngine.Time.time - this.startTime) / this.duration;
        this.transform.position = new Vector3(Mathf.SmoothStep(this.minimum, this.maximum, i), 0, 0);
    }

    public virtual void Main()
    {
    }
}
