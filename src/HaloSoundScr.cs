/*
 * Plays this object's sound at a pitch that climbs by 0.1 with each new instance through the
 * shared GameInit.coinpitch, resetting the step to zero once it passes 0.5.
 */
using System;
using UnityEngine;
[Serializable]
public class HaloSoundScr : MonoBehaviour
{
    public virtual void Start()
    {
        GameInit.coinpitch = GameInit.coinpitch + 0.1f;
        this.audio.pitch = 1 + GameInit.coinpitch;
        if (!(GameInit.coinpitch <= 0.5f)) {
            GameInit.coinpitch = 0;
        }
        this.audio.Play();
    }
    public virtual void Main()
    {
    }
}
