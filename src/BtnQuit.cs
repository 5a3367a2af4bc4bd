/*
 * Quit button that unpauses, resets run stats and loads SceneNum straight away. It triggers on a
 * mouse release, or on releasing joystick button 0 while paused with pauseKey 1. Start scales its
 * GUI inset from a 1024-wide layout, and pressing enlarges it by 10%.
 */
using UnityEngine;

public class BtnQuit : MonoBehaviour
{
    public int SceneNum = 1;

    private Rect startSize;
    private float ratio;
    private float screenWidth;

    void Start()
    {
        screenWidth = Screen.width;
        // Same scaling as the other buttons: inset position and size are multiplied by
        // Screen.width / 1024.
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
        // timeScale goes back to 1 before loading, so the next scene does not start frozen.
        PauseScr.paused = false;
        Time.timeScale = 1;
        audio.Play();
        guiTexture.pixelInset = startSize;

        // Coins, power, lives (set to 3) and score are reset, the same reset BtnChangeScene does
        // for a cleared level.
        GameInit.COINS = 0;
        GameInit.CharPower = 0;
        SaveLoadScr.Lives = 3;
        SaveLoadScr.Score = 0;

        // Loads with no delay, unlike the 0.6 s wait in the other scene buttons.
        Application.LoadLevel(SceneNum);
    }

    void LateUpdate()
    {
        if (PauseScr.paused)
        {
            // pauseKey 1 gives this button focus while paused; it is drawn 10% larger, and
            // joystick button 0 quits.
            if (PauseScr.pauseKey == 1)
            {
                guiTexture.pixelInset = new Rect(
                    startSize.x*1.1f,
                    startSize.y*1.1f,
                    startSize.width*1.1f,
                    startSize.height*1.1f);


                if (Input.GetKeyUp(KeyCode.Joystick1Button0))
                {
                    PauseScr.paused = false;
                    Time.timeScale = 1;
                    audio.Play();
                    guiTexture.pixelInset = startSize;

                    GameInit.COINS = 0;
                    GameInit.CharPower = 0;
                    SaveLoadScr.Lives = 3;
                    SaveLoadScr.Score = 0;

                    Application.LoadLevel(SceneNum);
                }
            }
            else
            {
                // Without focus, position and size go back to the start inset.
                var width = startSize.width;
                var tempPixleInset = guiTexture.pixelInset;
                tempPixleInset.width = width;
                guiTexture.pixelInset = tempPixleInset;

                var height = startSize.height;
                tempPixleInset = guiTexture.pixelInset;
                tempPixleInset.height = height;
                tempPixleInset.x = startSize.x;
                tempPixleInset.y = startSize.y;
                guiTexture.pixelInset = tempPixleInset;
            }
        }
    }
}
