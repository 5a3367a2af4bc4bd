/*
 * Scales the attached GUITexture's pixel inset (height, width, x and y) by screen width over 1024
 * at start, then destroys this component.
 */
using System;
using UnityEngine;
[Serializable]
public class GUITextureFix : MonoBehaviour
{
    private float ratio;
    private float screenWidth;
    public virtual void Start()
    {
        this.screenWidth = UnityEngine.Screen.width;
        // A 768-wide screen gives 0.75, so an inset of (100, 40, 200, 80) becomes (75, 30, 150,
        // 60).
        this.ratio = this.screenWidth / 1024;
        // Rect is a value type, so each field is changed on a copy and the copy assigned back,
        // since setting a field of the property directly would not compile.
        UnityEngine.Rect pixelInset = this.guiTexture.pixelInset;
        pixelInset.height = this.guiTexture.pixelInset.height * this.ratio;
        this.guiTexture.pixelInset = pixelInset;
        UnityEngine.Rect widthInset = this.guiTexture.pixelInset;
        widthInset.width = this.guiTexture.pixelInset.width * this.ratio;
        this.guiTexture.pixelInset = widthInset;
        UnityEngine.Rect xInset = this.guiTexture.pixelInset;
        xInset.x = this.guiTexture.pixelInset.x * this.ratio;
        this.guiTexture.pixelInset = xInset;
        UnityEngine.Rect yInset = this.guiTexture.pixelInset;
        yInset.y = this.guiTexture.pixelInset.y * this.ratio;
        this.guiTexture.pixelInset = yInset;
        UnityEngine.Object.Destroy(this);
    }
    public virtual void Main()
    {
    }
}
