/*
 * Tracks whether the attack button is held, using the shared static atck: 1 means held and 0 means
 * released. A touch on the button's GUI texture sets it. With useControll 1, the texture is made
 * invisible and Left Shift or joystick buttons 1 and 2 set it as well.
 */
using UnityEngine;

public class BtnAtk1 : MonoBehaviour
{
    /// <summary>
    /// Reset to 0 on Start. When it is 2, only a touch that begins on the button sets 1, so a touch
    /// already resting there does not.
    /// </summary>
    [System.NonSerialized]
    public static int atck;

    // Use this for initialization
    void Start()
    {
        atck = 0;
        if (SaveLoadScr.useControll == 1)
        {
            Color tempTxColor = guiTexture.color;
            tempTxColor.a = 0;
            guiTexture.color = tempTxColor;
        }
    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            // touch support (handle each)
            for (var i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                if (atck == 2 && touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
                    atck = 1;

                if (atck == 0 && guiTexture.HitTest(touch.position))
                    atck = 1;

                // A lone touch outside the button resets atck; with several touches, only the
                // button's own touch ending does.
                if ((touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)) ||
                    (Input.touchCount == 1 && guiTexture.HitTest(touch.position) == false))
                    atck = 0;
            }
        }


        // Key down sets 1 and key up sets 0. Releasing any of the three keys clears it, even if
        // another one is still held.
        if (SaveLoadScr.useControll == 1)
        {
            if (Input.GetKeyDown(KeyCode.LeftShift))
                atck = 1;
            if (Input.GetKeyUp(KeyCode.LeftShift))
                atck = 0;

            if (Input.GetKeyDown(KeyCode.Joystick1Button1))
                atck = 1;
            if (Input.GetKeyUp(KeyCode.Joystick1Button1))
                atck = 0;

            if (Input.GetKeyDown(KeyCode.Joystick1Button2))
                atck = 1;
            if (Input.GetKeyUp(KeyCode.Joystick1Button2))
                atck = 0;
        }
    }
}
