/*
 * Level start button, usable by mouse, or by joystick while paused. Start scales its GUI inset
 * from a 1024-wide layout. Releasing it plays a sound and either shows BuyMessage, when
 * CurrentLevel is over 8, or starts ChangeScene. ChangeScene unpauses, waits 0.6 s, and loads
 * scene-intro or LevelLoader based on the world, the level and how many levels are unlocked.
 */
using UnityEngine;
using System.Collections;

public class BtnLevelSel : MonoBehaviour
{
    private Rect startSize;
    private bool pressed;
    private float ratio;
    private float screenWidth;

    public GameObject BuyMessage;

    void Start()
    {
         screenWidth = Screen.width;
        // Same 1024-wide scaling as the other buttons; ratio is below 1 on narrower screens.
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
        guiTexture.pixelInset = startSize;
        // pressed blocks repeat starts while the load waits, and ChangeScene clears it when the
        // level is locked. Once BuyMessage is shown, pressed stays true and later releases do
        // nothing.
        if (!pressed)
        {
            pressed = true;
            audio.Play();
            if (SaveLoadScr.CurrentLevel > 8)
                BuyMessage.SetActive(true);
            else
                StartCoroutine("ChangeScene");
        }
    }

	void LateUpdate() {
        if(PauseScr.paused)
        { 
        // While paused, pauseKey 1 gives this button joystick focus. It is drawn 10% larger, and
        // releasing joystick button 0 acts like a mouse release.
        if (PauseScr.pauseKey == 1)
        {
            guiTexture.pixelInset = new Rect(
                startSize.x*1.1f,
                startSize.y*1.1f,
                startSize.width*1.1f,
                startSize.height*1.1f);


            if (Input.GetKeyUp(KeyCode.Joystick1Button0))
            {
                guiTexture.pixelInset = startSize;
                if (!pressed)
                {
                    pressed = true;
                    audio.Play();
                    if (SaveLoadScr.CurrentLevel > 8)
                        BuyMessage.SetActive(true);
                    else
                        StartCoroutine("ChangeScene");
                }
            }
        }
        else
        {
            // Without focus the size and position are restored.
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

    IEnumerator ChangeScene()
    {
        // Pressed from the pause screen, the pause must be lifted first, or the wait below never
        // ends while time is stopped.
        PauseScr.paused = false;
        Time.timeScale = 1;
        yield return new WaitForSeconds(0.6f);
        // World 1 level 4 goes to the intro scene instead of the loader.
        if (SaveLoadScr.CurrentWorld == 1 && SaveLoadScr.CurrentLevel == 4)
            Application.LoadLevel("scene-intro");
        else
        {
            // The swiped index is offset by 6 for each world above 1. For example, world 3 with
            // currentValue 2 loads only if LevelsUnlocked > 14. A world outside 1 to 4 loads
            // nothing and leaves pressed set.
            switch (SaveLoadScr.CurrentWorld)
            {
                case 1:

                    // On a locked level, pressed is cleared so the button can be used again.
                    if (SaveLoadScr.LevelsUnlocked > SwipeControl.currentValue)
                        Application.LoadLevel("LevelLoader");
                    else
                        pressed = false;
                    break;

                case 2:

                    if (SaveLoadScr.LevelsUnlocked > SwipeControl.currentValue + 6)
                        Application.LoadLevel("LevelLoader");
                    else
                        pressed = false;
                    break;

                case 3:

                    if (SaveLoadScr.LevelsUnlocked > SwipeControl.currentValue + 12)
                        Application.LoadLevel("LevelLoader");
                    else
                        pressed = false;
                    break;

                case 4:

                    if (SaveLoadScr.LevelsUnlocked > SwipeControl.currentValue + 18)
                        Application.LoadLevel("LevelLoader");
                    else
                        pressed = false;
                    break;
            }
        }
    }
}
