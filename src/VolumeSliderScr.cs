using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo;
using Boo.Lang;

/// <summary>
/// Empty; the component has no effect.
/// </summary>
[Serializable()]
public class VolumeSliderScr : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
