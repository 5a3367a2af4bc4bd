/*
 * A two-frame flip-book. Every 0.05 s it swaps the material's main texture between texA and texB.
 * The wait uses scaled time, so the animation stops during pause.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable()]
public class TexAnimScr : MonoBehaviour
{
    public Texture2D texA;

    public Texture2D texB;

    int cframe;

    public TexAnimScr()
    {
        this.cframe = 1;
    }

    public virtual IEnumerator Start()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.05f);
            // cframe cycles 1, 2, 1. It starts at 1, so the first swap shows texB.
            cframe++;
            if (cframe > 2)
                cframe = 1;
            if (cframe == 1)
                this.renderer.material.mainTexture = this.texA;
            else if (cframe == 2)
                this.renderer.material.mainTexture = this.texB;
        }
    }

    public virtual void Main()
    {
    }
}
