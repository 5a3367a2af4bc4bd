/*
 * Toggles a game-wide pause. A click on this object, the Escape key, or joystick buttons 9 or 7
 * each flip the static paused flag. Buttons 9 and 7 only work when SaveLoadScr.useControll is 1.
 * Each toggle also shows or hides pausebtns and sets Time.timeScale to 0 or 1. While paused, the
 * vertical axis moves pauseKey, which stays within 0 and 1. Both flags are static, so other
 * scripts such as TabelaScr read the same pause state.
 */
using System;
using UnityEngine;

[Serializable()]
public class PauseScr : MonoBehaviour
{
    /// <summary>
    /// Must be assigned, because every toggle calls SetActive on it.
    /// </summary>
    public GameObject pausebtns;

  	[NonSerialized()]
    public static bool paused;
    [NonSerialized()]
    public static int pauseKey;

    public virtual void Start()
    {
        // Both statics are reset here, so a newly loaded scene starts unpaused with pauseKey at 0.
        PauseScr.pauseKey = 0;
        PauseScr.paused = false;
    }

    public virtual void OnMouseDown()
    {
        if (!PauseScr.paused)
        {
            PauseScr.paused = true;
            this.pausebtns.SetActive(true);
            // A timeScale of 0 freezes anything driven by deltaTime or scaled waits, while
            // realtimeSinceStartup keeps running.
            UnityEngine.Time.timeScale = 0;
            return;
        }
        PauseScr.paused = false;
        this.pausebtns.SetActive(false);
        UnityEngine.Time.timeScale = 1;
    }

    public virtual void LateUpdate()
    {
        if (PauseScr.paused)
        {
            // Pushing up past 0.5 lowers pauseKey and pushing down past -0.5 raises it. The bound
            // checks keep it at 0 or 1, so holding the stick just pins it.
            if (!(UnityEngine.Input.GetAxis("Vertical") <= 0.5f) && PauseScr.pauseKey > 0)
            {
                PauseScr.pauseKey--;
            }
            if (!(UnityEngine.Input.GetAxis("Vertical") >= -0.5f) && PauseScr.pauseKey < 1)
            {
                PauseScr.pauseKey++;
            }
        }
        if (UnityEngine.Input.GetKeyDown("escape"))
        {
            if (!PauseScr.paused)
            {
                PauseScr.paused = true;
                this.pausebtns.SetActive(true);
                UnityEngine.Time.timeScale = 0;
            }
            else
            {
                PauseScr.paused = false;
                this.pausebtns.SetActive(false);
                UnityEngine.Time.timeScale = 1;
            }
        }
        // Whenever paused is false but time is still frozen, this hides the panel and restores
        // time, keeping the two in step.
        if (!PauseScr.paused && UnityEngine.Time.timeScale == 0)
        {
            this.pausebtns.SetActive(false);
            UnityEngine.Time.timeScale = 1;
        }
        // If several toggle inputs fire in the same frame, each one flips the state. For example,
        // Escape plus button 9 pauses and then unpauses straight away.
        if (UnityEngine.Input.GetKeyDown(KeyCode.Joystick1Button9) && SaveLoadScr.useControll == 1)
        {
            if (!PauseScr.paused)
            {
                PauseScr.paused = true;
                this.pausebtns.SetActive(true);
                UnityEngine.Time.timeScale = 0;
            }
            else
            {
                PauseScr.paused = false;
                this.pausebtns.SetActive(false);
                UnityEngine.Time.timeScale = 1;
            }
        }
        if (UnityEngine.Input.GetKeyDown(KeyCode.Joystick1Button7) && SaveLoadScr.useControll == 1)
        {
            if (!PauseScr.paused)
            {
                PauseScr.paused = true;
                this.pausebtns.SetActive(true);
                UnityEngine.Time.timeScale = 0;
            }
            else
            {
                PauseScr.paused = false;
                this.pausebtns.SetActive(false);
                UnityEngine.Time.timeScale = 1;
            }
        }
    }

    public virtual void Main()
    {
    }
}
