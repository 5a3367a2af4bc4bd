/*
 * A GUI texture button that scales its inset by screen width over 1024 at start, grows by 10%
 * while pressed, and on release restores its size, plays its sound and deactivates or activates
 * objToHide depending on hideit.
 */
using System;
using UnityEngine;
[Serializable]
public class HideButton : MonoBehaviour
{
    public UnityEngine.GameObject objToHide;
    private UnityEngine.Rect startSize;
    private float ratio;
    private float screenWidth;
    public bool hideit;
    public virtual void Start()
    {
        this.screenWidth = UnityEngine.Screen.width;
        this.ratio = this.screenWidth / 1024;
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
        // The scaled inset is stored so press and release work from it rather than from the
        // unscaled original.
        this.startSize = this.guiTexture.pixelInset;
    }
    public virtual void OnMouseDown()
    {
        // Position and size are all scaled from startSize, so an inset of (100, 50, 200, 80)
        // becomes (110, 55, 220, 88).
        this.guiTexture.pixelInset = new UnityEngine.Rect(this.startSize.x * 1.1f, this.startSize.y * 1.1f, this.startSize.width * 1.1f, this.startSize.height * 1.1f);
    }
    public virtual void OnMouseUp()
    {
        // Restores the exact stored inset, so repeated presses leave no drift.
        this.guiTexture.pixelInset = this.startSize;
        this.audio.Play();
        // true hides the target, false shows it.
        if (this.hideit) {
            this.objToHide.SetActive(false);
        }
        else {
            this.objToHide.SetActive(true);
        }
    }
    public virtual void Main()
    {
    }
}
