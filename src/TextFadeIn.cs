/*
 * Fades a GUIText in from fully transparent. Alpha rises by 0.25 per second, reaching opaque in
 * about 4 s, and then this component removes itself.
 */
using System;
using UnityEngine;

[Serializable()]
public class TextFadeIn : MonoBehaviour
{
    public virtual void Start()
    {
        Color color;
        color = this.guiText.color;
        color.a = 0;
        this.guiText.color = color;
    }

    public virtual void Update()
    {
        Color color;
        if (!(this.guiText.color.a >= 1))
        {
            color = this.guiText.color;
            color.a += 0.25f * UnityEngine.Time.deltaTime;
            this.guiText.color = color;
        }
        else
        {
            // Destroy(this) removes only this component, so the text stays visible at full alpha.
            UnityEngine.Object.Destroy(this);
        }
    }

    public virtual void Main()
    {
    }
}
