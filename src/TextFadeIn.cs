using System;
using UnityEngine;

/// <summary>
/// Sets text alpha to 0, raises it 0.25 per second, then removes only this component after about 4
/// s.
/// </summary>
[Serializable()]
public class TextFadeIn : MonoBehaviour
{
    public virtual void Start()
    {
        Color t;
        t = this.guiText.color;
        t.a = 0;
        this.guiText.color = t;
    }

    public virtual void Update()
    {
        Color h;
        if (!(this.guiText.color.a >= 1))
        {
            h = this.guiText.color;
            h.a += 0.25f * UnityEngine.Time.deltaTime;
            this.guiText.color = h;
        }
        else
        {
            // Removes the script, not the object, so the text stays visible.
            UnityEngine.Object.Destroy(this);
        }
    }

    public virtual void Main()
    {
    }
}
