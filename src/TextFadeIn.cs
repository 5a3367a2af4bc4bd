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
        byte i;
        Color t;
        i = 0;
        t = this.guiText.color;
        float alpha;
        t.a = alpha = i;
        Color color;
        this.guiText.color = color = t;
    }

    public virtual void Update()
    {
        float c;
        Color h;
        if (!(this.guiText.color.a >= 1))
        {
            c = this.guiText.color.a + 0.25f * UnityEngine.Time.deltaTime;
            h = this.guiText.color;
            float alpha;
            h.a = alpha = c;
            Color color;
            this.guiText.color = color = h;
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
