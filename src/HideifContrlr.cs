/*
 * Destroys this whole game object at start when SaveLoadScr.useControll equals 1.
 */
using System;
using UnityEngine;
[Serializable]
public class HideifContrlr : MonoBehaviour
{
    public virtual void Start()
    {
        if (SaveLoadScr.useControll == 1) {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
    public virtual void Main()
    {
    }
}
