/*
 * Scrolls the main texture vertically. The y offset grows by scrollSpeed per second since Start,
 * so at the default 0.5 it is 1 after two seconds.
 */
using System;
using UnityEngine;

[Serializable()]
public class ScrollTextureB : MonoBehaviour
{
    public float scrollSpeed;

    private float startTime;

    public ScrollTextureB()
    {
        this.scrollSpeed = 0.5f;
    }

    public virtual void Start()
    {
        this.startTime = UnityEngine.Time.time;
    }

    public virtual void Update()
    {
        float i;
        i = (UnityEngine.Time.time - this.startTime) * this.scrollSpeed;
        // Reading renderer.material gives this object its own material instance, so only this
        // object's texture moves.
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, i));
    }

    public virtual void Main()
    {
    }
}
