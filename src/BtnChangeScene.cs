/*
 * Button that loads scene SceneNum when released. Start scales the GUI texture's pixel inset by
 * Screen.width / 1024, so a layout made for a 1024-wide screen fits the current screen. Pressing
 * enlarges the button by 10%, and releasing restores it, plays its sound and loads the scene after
 * 0.6 s.
 */
using UnityEngine;
using System.Collections;

public class BtnChangeScene : MonoBehaviour
{
    public int SceneNum = 1;

    private Rect startSize;
    private bool pressed;
    private float ratio;
    private float screenWidth;

    public bool isLevelclear;


    void Start()
    {
        screenWidth = Screen.width;
        // At 768 wide the ratio is 0.75, so an inset at (100, 50) of 200 by 80 becomes (75, 37.5)
        // of 150 by 60.
        ratio = screenWidth/1024;

        
        //SIZE RATIO//

        float tempsH = guiTexture.pixelInset.height;
        tempsH = tempsH*ratio;


        Rect tempPixleInset = guiTexture.pixelInset;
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
        // When BlockSwipe is true, the press is ignored.
        if (BtnSettings.BlockSwipe == false)
        {
            // x and y are scaled too, so the button also moves away from the inset origin as it
            // grows: (75, 37.5) becomes (82.5, 41.25).
            guiTexture.pixelInset = new Rect(startSize.x*1.1f, startSize.y*1.1f, startSize.width*1.1f,
                startSize.height*1.1f);
        }
    }

    public void OnMouseUp()
    {
        // pressed is never cleared here, so only the first release loads a scene.
        if (BtnSettings.BlockSwipe == false && !pressed)
        {
            pressed = true;
            audio.Play();
            guiTexture.pixelInset = startSize;
            StartCoroutine("ChangeScene");
        }
    }

    IEnumerator ChangeScene()
    {
        // A cleared level resets coins, power, lives to 3 and score to 0 before loading, so the
        // next run starts fresh.
        if (isLevelclear)
        {
            GameInit.COINS = 0;
            GameInit.CharPower = 0;
            SaveLoadScr.Lives = 3;
            SaveLoadScr.Score = 0;
        }
        // The wait lets the click sound play, and it counts scaled time.
        yield return new WaitForSeconds(0.6f);
        Application.LoadLevel(SceneNum);
    }
}
