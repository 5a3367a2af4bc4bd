/*
 * A component whose Start, Update and Main are all empty, so it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable()]
public class VolumeCheck : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
