/*
 * Scrolls the main texture sideways. The x offset grows by scrollSpeed per second since Start, so
 * at the default 0.5 it is 0.25 after half a second.
 */
using System;
using UnityEngine;

[Serializable()]
public class ScrollTexture : MonoBehaviour
{
    public float scrollSpeed;

    private float startTime;

    public ScrollTexture()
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
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(i, 0));
    }

    public virtual void Main()
    {
    }
}
