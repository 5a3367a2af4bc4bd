/*
 * A component with only an empty Main, so it adds no behaviour to its object.
 */
using System;
using UnityEngine;

[Serializable()]
public class VolumeSliderScr : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
