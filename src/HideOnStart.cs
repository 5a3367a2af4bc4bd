/*
 * Hides this object's renderer at start, then destroys this component, leaving the object in
 * place.
 */
using System;
using UnityEngine;
[Serializable]
public class HideOnStart : MonoBehaviour
{
    public virtual void Start()
    {
        this.renderer.enabled = false;
        UnityEngine.Object.Destroy(this);
    }
    public virtual void Main()
    {
    }
}
