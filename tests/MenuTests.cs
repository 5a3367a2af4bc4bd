/*
 * Checks the menu and interface scripts: logo and text fades, cutscene cameras, buttons that
 * change scenes, panels, options, HUD scaling and the pause screen. Button<T> gives each button a
 * GUITexture with a known pixelInset, so a highlight shows as a wider inset and a scene change as
 * a new Application.loadedLevel. The pause tests share PauseScreen, which hands PauseScr an
 * inactive button holder. They then drive it with Escape, gamepad buttons and the Vertical axis,
 * reading PauseScr.paused, pauseKey and Time.timeScale.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// The pixelInset given here is the size that the press and highlight checks compare against.
    /// </summary>
    static GameObject Button<T>(Rect inset) where T : MonoBehaviour
    {
        GameObject button = Make(typeof(T).Name, typeof(GUITexture), typeof(AudioSource), typeof(T));
        button.guiTexture.pixelInset = inset;
        return button;
    }

    [Fact]
    public void LogosFadeOutAndInThenHandOnToTheNextLevel()
    {
        // Starting on level 1 lets the later move to level 2 show that the next level by index was
        // loaded.
        Application.LoadLevel(1);
        GameObject first = Make("Logo", typeof(GUITexture), typeof(guialphalogos));
        GameObject second = Make("Title", typeof(GUITexture), typeof(guialpha));
        second.SetActive(false);
        first.GetComponent<guialphalogos>().secondlogo = second;
        // The first logo is half faded at 3.5 s and destroyed by 4.1 s, when the title is switched
        // on; the title is half in at 4.6 s and fully in at 5.6 s, and level 2 loads by 8.7 s.
        Host.Run(3.5f);
        Assert.InRange(first.guiTexture.color.a, 0.4f, 0.6f);
        Host.Run(0.6f);
        Assert.False(first);
        Assert.True(second.activeSelf);
        Host.Run(0.5f);
        Assert.InRange(second.guiTexture.color.a, 0.4f, 0.6f);
        Host.Run(1);
        Assert.Equal(1, second.guiTexture.color.a, 1);
        Assert.Equal(1, Application.loadedLevel);
        Host.Run(3.1f);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void IntroTextsFadeInAndBlink()
    {
        GameObject fading = Make("Story", typeof(GUIText), typeof(TextFadeIn));
        GameObject blinking = Make("PressStart", typeof(GUIText), typeof(TxtBlink));
        GameObject slots = Make("SlotsHint", typeof(Renderer), typeof(BlinkTextSlots));
        // Both blinkers are on at 0.2 s, off at 0.7 s and on again at 1.2 s; the fade is half in
        // at 2 s, and by 4.2 s the fader has removed itself at full alpha.
        Host.Run(0.2f);
        Assert.True(blinking.guiText.enabled && slots.renderer.enabled);
        Host.Run(0.5f);
        Assert.False(blinking.guiText.enabled || slots.renderer.enabled);
        Host.Run(0.5f);
        Assert.True(blinking.guiText.enabled && slots.renderer.enabled);
        Host.Run(0.8f);
        Assert.Equal(0.5f, fading.guiText.color.a, 1);
        Host.Run(2.2f);
        Assert.Null(fading.GetComponent<TextFadeIn>());
        Assert.True(fading.guiText.color.a >= 1);
    }

    [Fact]
    public void CutsceneCamerasMoveThenHandOnOrAreSkipped()
    {
        GameObject next = Make("Shot2");
        next.SetActive(false);
        GameObject shot = Make("Shot1", typeof(CutsceneCamScr));
        CutsceneCamScr cam = shot.GetComponent<CutsceneCamScr>();
        // Halfway through its move, at 1.25 s, the camera is at x 5 of 10 and 45 of 90 degrees; by
        // 2.5 s it is destroyed and the next shot is on.
        cam.newPosition = new Vector3(10, 0, 0);
        cam.newRotation = new Vector3(0, 90, 0);
        cam.nextCutscene = next;
        cam.curCutscene = shot;
        cam.extraDelay = false;
        Host.Run(1.25f);
        Assert.Equal(5, shot.transform.position.x, 0);
        Assert.Equal(45, shot.transform.eulerAngles.y, 0);
        Host.Run(1.25f);
        Assert.False(shot);
        Assert.True(next.activeSelf);

        GameObject last = Make("Shot3");
        last.SetActive(false);
        // This camera, with extraDelay left at its default, is still there after 3 s; a mouse
        // press and release then skips it to the last shot.
        next.AddComponent<CutsceneCamScr>().nextCutscene = last;
        next.GetComponent<CutsceneCamScr>().curCutscene = next;
        Host.Run(3);
        Assert.True(next);
        // Press and release fall on separate frames so that the two states can each be seen.
        Input.SetMouseButton(0, true);
        Host.Frame();
        Input.SetMouseButton(0, false);
        Host.Frame();
        Assert.False(next);
        Assert.True(last.activeSelf);
    }

    [Fact]
    public void ALoaderSceneLoadsItsLevel()
    {
        // The static LoadScene picks the level that the loader opens on its first frame.
        SceneLoader.LoadScene = 7;
        Make("Loader", typeof(SceneLoader));
        Host.Frame();
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void ALevelClearButtonResetsTheRunAndLoadsItsSceneAfterItsSound()
    {
        GameObject button = Button<BtnChangeScene>(new Rect(100, 100, 200, 50));
        button.GetComponent<BtnChangeScene>().SceneNum = 3;
        button.GetComponent<BtnChangeScene>().isLevelclear = true;
        GameInit.COINS = 12;
        GameInit.CharPower = 2;
        SaveLoadScr.Lives = 1;
        SaveLoadScr.Score = 4000;
        Host.Frame();
        // Pressing widens the inset by 10 percent, 200 to 220; releasing restores 200 and plays
        // the sound.
        button.SendMessage("OnMouseDown");
        Assert.Equal(220, button.guiTexture.pixelInset.width, 3);
        button.SendMessage("OnMouseUp");
        Assert.Equal(200, button.guiTexture.pixelInset.width);
        Assert.True(button.audio.isPlaying);
        // A level-clear button resets lives to 3 and score, coins and power to 0 at once; its
        // scene loads between 0.5 and 0.7 s later.
        Assert.Equal(3, SaveLoadScr.Lives);
        Assert.Equal(0, SaveLoadScr.Score + GameInit.COINS + GameInit.CharPower);
        Host.Run(0.5f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(0.2f);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void QuitRetryAndWebsiteButtonsDoWhatTheySay()
    {
        GameObject quit = Button<BtnQuit>(new Rect(0, 0, 100, 100));
        GameObject retry = Button<BtnRetry>(new Rect(0, 0, 100, 100));
        GameObject site = Make("Site", typeof(AudioSource), typeof(BtnWebsite));
        site.GetComponent<BtnWebsite>().Website = "http://localhost/";
        Host.Frame();
        // Retry from level 6 sets CurrentLevel to 5 and loads level 1 within 0.3 s.
        SaveLoadScr.CurrentLevel = 6;
        Click(retry);
        Host.Run(0.3f);
        Assert.Equal(5, SaveLoadScr.CurrentLevel);
        Assert.Equal(1, Application.loadedLevel);

        retry = Button<BtnRetry>(new Rect(0, 0, 100, 100));
        // A game-over retry leaves CurrentLevel at 5, and the website button opens its URL on
        // OnClick.
        retry.GetComponent<BtnRetry>().isGameOver = true;
        site = Make("Site", typeof(AudioSource), typeof(BtnWebsite));
        site.GetComponent<BtnWebsite>().Website = "http://localhost/";
        Host.Frame();
        Click(retry);
        site.SendMessage("OnClick");
        Host.Run(0.3f);
        Assert.Equal(5, SaveLoadScr.CurrentLevel);
        Assert.Equal("http://localhost/", Application.openedURL);

        quit = Button<BtnQuit>(new Rect(0, 0, 100, 100));
        quit.GetComponent<BtnQuit>().SceneNum = 2;
        Host.Frame();
        // Quitting from a paused game unpauses, restores timeScale 1, resets lives from 0 to 3 and
        // loads SceneNum 2 in the same frame.
        PauseScr.paused = true;
        Time.timeScale = 0;
        SaveLoadScr.Lives = 0;
        Click(quit);
        Assert.False(PauseScr.paused);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(3, SaveLoadScr.Lives);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void PanelButtonsCloseHideAndShowTheirPanels()
    {
        GameObject panel = Make("Panel"), other = Make("Other");
        GameObject close = Make("Close", typeof(BtnCloseWin));
        // BtnCloseWin hides its panel, or shows it when isHidden is set; HideButton hides its
        // object when hideit is set and shows it otherwise.
        close.GetComponent<BtnCloseWin>().ObjToHide = panel;
        GameObject show = Make("Show", typeof(BtnCloseWin));
        show.GetComponent<BtnCloseWin>().ObjToHide = panel;
        show.GetComponent<BtnCloseWin>().isHidden = true;
        GameObject hide = Button<HideButton>(new Rect(0, 0, 100, 100));
        hide.GetComponent<HideButton>().objToHide = other;
        hide.GetComponent<HideButton>().hideit = true;
        GameObject unhide = Button<HideButton>(new Rect(0, 0, 100, 100));
        unhide.GetComponent<HideButton>().objToHide = other;
        Host.Frame();
        Click(close);
        Assert.False(panel.activeSelf);
        Click(show);
        Assert.True(panel.activeSelf);
        Click(hide);
        Assert.False(other.activeSelf);
        Click(unhide);
        Assert.True(other.activeSelf);
    }

    [Fact]
    public void OptionsToggleTheControlsBlockSwipesAndSilenceTheMusic()
    {
        GameObject toggle = Make("Controllers", typeof(BtnControllers));
        // The controller toggle turns useControll from 0 to 1 here and back to 0 at the end.
        Click(toggle);
        Assert.Equal(1, SaveLoadScr.useControll);
        // In controller mode the touch stick destroys itself, and with MusicOpts 0 the playing
        // music is stopped.
        GameObject touchOnly = Make("TouchStick", typeof(HideifContrlr));
        SaveLoadScr.MusicOpts = 0;
        GameObject music = Make("Music", typeof(AudioSource), typeof(MusicCheck));
        music.audio.Play();
        GameObject settings = Make("Settings", typeof(BtnSettings));
        GameObject panel = Make("SettingsPanel");
        // With the settings panel at local y -200 swipes are not blocked; at -60 they are, and the
        // play button then loads nothing, leaving level 0.
        panel.transform.localPosition = new Vector3(0, -200, 0);
        settings.GetComponent<BtnSettings>().settingsmenu = panel;
        GameObject play = Button<BtnChangeScene>(new Rect(0, 0, 100, 100));
        Host.Frame();
        Assert.False(touchOnly);
        Assert.False(music.audio.isPlaying);
        Assert.False(BtnSettings.BlockSwipe);

        panel.transform.localPosition = new Vector3(0, -60, 0);
        Host.Frame();
        Assert.True(BtnSettings.BlockSwipe);
        Click(play);
        Host.Run(1);
        Assert.Equal(0, Application.loadedLevel);
        Click(toggle);
        Assert.Equal(0, SaveLoadScr.useControll);
    }

    [Fact]
    public void TheHudIsScaledToTheScreenWidth()
    {
        // At a screen width of 2048 every offset, font size and inset doubles: 10,20 to 20,40, 16
        // to 32, and 5,6,7,8 to 10,12,14,16.
        Screen.width = 2048;
        GameObject label = Make("Label", typeof(GUIText), typeof(GUITextFix));
        label.guiText.pixelOffset = new Vector2(10, 20);
        label.guiText.fontSize = 16;
        GameObject picture = Make("Picture", typeof(GUITexture), typeof(GUITextureFix));
        picture.guiTexture.pixelInset = new Rect(5, 6, 7, 8);
        Host.Frame();
        Assert.Equal(new Vector2(20, 40).ToString(), label.guiText.pixelOffset.ToString());
        Assert.Equal(32, label.guiText.fontSize);
        Assert.Equal(new Rect(10, 12, 14, 16), picture.guiTexture.pixelInset);
        // The fixers remove themselves after their first frame, so a second frame does not double
        // the sizes again.
        Host.Frame();
        Assert.Null(label.GetComponent<GUITextFix>());
        Assert.Null(picture.GetComponent<GUITextureFix>());
        Assert.Equal(32, label.guiText.fontSize);
    }

    /// <summary>
    /// Assigned by PauseScreen so the tests can see whether pausing shows the buttons.
    /// </summary>
    GameObject pauseButtons;

    GameObject PauseScreen()
    {
        GameObject pause = Make("Pause", typeof(PauseScr));
        pauseButtons = Make("PauseButtons");
        pauseButtons.SetActive(false);
        pause.GetComponent<PauseScr>().pausebtns = pauseButtons;
        Host.Frame();
        return pause;
    }

    [Fact]
    public void AClickPausesTheGameAndTheResumeButtonLetsItGoOn()
    {
        GameObject pause = PauseScreen();
        GameObject resume = Button<BtnResume>(new Rect(0, 0, 100, 100));
        Host.Frame();
        // Pausing sets timeScale to 0, so Time.time stays where it was over a 1 s run.
        pause.SendMessage("OnMouseDown");
        Assert.True(PauseScr.paused);
        Assert.True(pauseButtons.activeSelf);
        Assert.Equal(0, Time.timeScale);
        float time = Time.time;
        Host.Run(1);
        Assert.Equal(time, Time.time);
        Click(resume);
        Host.Frame();
        Assert.False(PauseScr.paused);
        Assert.False(pauseButtons.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void EscapePausesAndResumesAndTheGamepadOnlyInControllerMode()
    {
        PauseScreen();
        // Escape toggles the pause; gamepad button 9 does nothing until the controller toggle is
        // clicked, then pauses, and button 7 resumes with timeScale back at 1.
        Press(KeyCode.Escape);
        Assert.True(PauseScr.paused);
        Press(KeyCode.Escape);
        Assert.False(PauseScr.paused);
        Press(KeyCode.Joystick1Button9);
        Assert.False(PauseScr.paused);
        Click(Make("Controllers", typeof(BtnControllers)));
        Press(KeyCode.Joystick1Button9);
        Assert.True(PauseScr.paused);
        Press(KeyCode.Joystick1Button7);
        Assert.False(PauseScr.paused);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TheStickMovesThePauseHighlightAndButtonZeroPressesIt()
    {
        PauseScreen();
        GameObject resume = Button<BtnResume>(new Rect(0, 0, 100, 100));
        GameObject quit = Button<BtnQuit>(new Rect(0, 0, 100, 100));
        quit.GetComponent<BtnQuit>().SceneNum = 4;
        Host.Frame();
        // On pause the resume button is highlighted at 110 percent width; the stick held down for
        // 0.1 s moves pauseKey to 1, the quit button, and button 0 presses it, loading scene 4 and
        // unpausing.
        Press(KeyCode.Escape);
        Assert.Equal(110, resume.guiTexture.pixelInset.width, 3);
        Assert.Equal(100, quit.guiTexture.pixelInset.width);
        Input.SetAxis("Vertical", -1);
        Host.Run(0.1f);
        Input.SetAxis("Vertical", 0);
        Assert.Equal(1, PauseScr.pauseKey);
        Assert.Equal(100, resume.guiTexture.pixelInset.width);
        Assert.Equal(110, quit.guiTexture.pixelInset.width, 3);
        Press(KeyCode.Joystick1Button0);
        Assert.Equal(4, Application.loadedLevel);
        Assert.False(PauseScr.paused);
    }

    [Fact]
    public void TheLevelButtonOnThePauseScreenRestartsTheLevel()
    {
        SaveLoadScr.CurrentWorld = 1;
        SaveLoadScr.CurrentLevel = 5;
        SaveLoadScr.LevelsUnlocked = 2;
        SwipeControl.currentValue = 1;
        PauseScreen();
        GameObject levels = Button<BtnLevelSel>(new Rect(100, 100, 100, 100));
        Host.Frame();
        Press(KeyCode.Escape);
        // Down then up moves the highlight off the level button, which returns to its own size;
        // down again selects it, and button 0 loads LevelLoader within 0.7 s with timeScale back
        // at 1.
        Input.SetAxis("Vertical", -1);
        Host.Frame();
        Input.SetAxis("Vertical", 1);
        Host.Frame();
        Assert.Equal(new Rect(100, 100, 100, 100), levels.guiTexture.pixelInset);
        Input.SetAxis("Vertical", -1);
        Host.Frame();
        Input.SetAxis("Vertical", 0);
        Press(KeyCode.Joystick1Button0);
        Host.Run(0.7f);
        Assert.Equal("LevelLoader", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }
}
