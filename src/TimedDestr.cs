/*
 * Destroys its whole GameObject timer seconds after Start, which is 0.1 s by default.
 */
using System;
using UnityEngine;

[Serializable()]
public class TimedDestr : MonoBehaviour
{
    public float timer;

    public TimedDestr()
    {
        this.timer = 0.1f;
    }

    public virtual void Start()
    {
        UnityEngine.Object.Destroy(this.gameObject, this.timer);
    }

    public virtual void Main()
    {
    }
}
