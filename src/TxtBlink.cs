/*
 * Makes a GUIText blink. A coroutine started in Start shows it for 0.5 s and hides it for 0.5 s,
 * repeating forever.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable()]
public class TxtBlink : MonoBehaviour
{
    public virtual void Start()
    {
        StartCoroutine_Auto(this.FlashLabel());
    }

    public virtual IEnumerator FlashLabel()
    {
        while (true)
        {
            this.guiText.enabled = true;
            // These are scaled waits, so blinking freezes during pause in whichever state the text
            // was in.
            yield return new WaitForSeconds(0.5f);
            this.guiText.enabled = false;
            yield return new WaitForSeconds(0.5f);
        }
    }

    public virtual void Main()
    {
    }
}
