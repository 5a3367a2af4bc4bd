/*
 * Stops this object's audio at start when SaveLoadScr.MusicOpts is 0.
 */
using UnityEngine;

[System.Serializable]
public class MusicCheck : MonoBehaviour
{
    public virtual void Start()
    {
        if (SaveLoadScr.MusicOpts == 0)
        {
            audio.Stop();
        }
    }

    public virtual void Main()
    {
    }
}
