/*
 * Pop-up close button. Creating it pauses the game with Time.timeScale 0 and clears any held
 * attack; a mouse release on it, or releasing joystick button 1, unpauses and destroys
 * ObjToDestroy.
 */
using UnityEngine;

public class BtnCloseScr : MonoBehaviour
{
    public GameObject ObjToDestroy;


    void Start()
    {
        PauseScr.paused = true;
        Time.timeScale = 0;
        BtnAtk1.atck = 0;
    }

    void OnMouseUp()
    {
        PauseScr.paused = false;
        Time.timeScale = 1;
        Destroy(ObjToDestroy.gameObject);
    }

    /// <summary>
    /// LateUpdate still runs while timeScale is 0, so the joystick button works during the pause.
    /// </summary>
    void LateUpdate()
    {
        if (Input.GetKeyUp(KeyCode.Joystick1Button1))
        {
            PauseScr.paused = false;
            Time.timeScale = 1;
            Destroy(ObjToDestroy.gameObject);
        }
    }
}
