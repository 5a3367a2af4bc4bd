/*
 * Scales the attached GUIText's pixel offset and font size by screen width over 1024 once at
 * start, then destroys this component.
 */
using System;
using UnityEngine;
[Serializable]
public class GUITextFix : MonoBehaviour
{
    private float ratio;
    private float screenWidth;
    public virtual void Start()
    {
        this.screenWidth = UnityEngine.Screen.width;
        // On a 2048-pixel-wide screen the ratio is 2, so an offset of (10, 5) becomes (20, 10).
        this.ratio = this.screenWidth / 1024;
        UnityEngine.Vector2 pixelOffset = this.guiText.pixelOffset;
        pixelOffset.x = this.guiText.pixelOffset.x * this.ratio;
        this.guiText.pixelOffset = pixelOffset;
        UnityEngine.Vector2 yOffset = this.guiText.pixelOffset;
        yOffset.y = this.guiText.pixelOffset.y * this.ratio;
        this.guiText.pixelOffset = yOffset;
        // The cast truncates, so size 13 at ratio 0.75 gives 9.75 and becomes 9.
        this.guiText.fontSize = ((int)(this.guiText.fontSize * this.ratio));
        UnityEngine.Object.Destroy(this);
    }
    public virtual void Main()
    {
    }
}
