/*
 * Resume button. A mouse release, joystick button 0 while focused with pauseKey 0, or joystick
 * button 1 at any time during the pause clears PauseScr.paused and plays a sound. It does not
 * change Time.timeScale. Start scales its GUI inset from a 1024-wide layout.
 */
using UnityEngine;

public class BtnResume : MonoBehaviour
{
    private Rect startSize;
    private float ratio;
    private float screenWidth;

    void Start()
    {
        screenWidth = Screen.width;
        // Inset position and size are multiplied by Screen.width / 1024; at 2048 wide, everything
        // doubles.
        ratio = screenWidth/1024;

        //SIZE RATIO//

        var tempsH = guiTexture.pixelInset.height;
        tempsH = tempsH*ratio;


        var tempPixleInset = guiTexture.pixelInset;
        tempPixleInset.height = tempsH;
        guiTexture.pixelInset = tempPixleInset;

        var tempsW = guiTexture.pixelInset.width;
        tempsW = tempsW*ratio;
        tempPixleInset = guiTexture.pixelInset;
        tempPixleInset.width = tempsW;
        guiTexture.pixelInset = tempPixleInset;

        var tempX = guiTexture.pixelInset.x;
        tempX *= ratio;
        tempPixleInset = guiTexture.pixelInset;
        tempPixleInset.x = tempX;
        guiTexture.pixelInset = tempPixleInset;


        var tempY = guiTexture.pixelInset.y;
        tempY *= ratio;
        tempPixleInset = guiTexture.pixelInset;
        tempPixleInset.y = tempY;
        guiTexture.pixelInset = tempPixleInset;

        //////////////////


        startSize = guiTexture.pixelInset;
    }

    public void OnMouseDown()
    {
        guiTexture.pixelInset = new Rect(startSize.x*1.1f, startSize.y*1.1f, startSize.width*1.1f, startSize.height*1.1f);
    }

    public void OnMouseUp()
    {
        audio.Play();
        guiTexture.pixelInset = startSize;
        PauseScr.paused = false;
    }

    void LateUpdate()
    {
        if (PauseScr.paused)
        {
            // pauseKey 0 is this button's focus value, while BtnQuit and BtnLevelSel use 1. The
            // focused button is drawn 10% larger, and the other one returns to its start size.
            if (PauseScr.pauseKey == 0)
            {
                guiTexture.pixelInset = new Rect(
                    startSize.x*1.1f,
                    startSize.y*1.1f,
                    startSize.width*1.1f,
                    startSize.height*1.1f);


                if (Input.GetKeyUp(KeyCode.Joystick1Button0))
                {
                    audio.Play();
                    guiTexture.pixelInset = startSize;
                    PauseScr.paused = false;
                }
            }
            else
                guiTexture.pixelInset = startSize;



            // Joystick button 1 resumes whatever the focus, the same key that closes BtnCloseScr's
            // pop-up.
            if (Input.GetKeyUp(KeyCode.Joystick1Button1))
            {
                audio.Play();
                guiTexture.pixelInset = startSize;
                PauseScr.paused = false;
            }
        }
    }
}
