/*
 * Checks that SaveLoadScr keeps progress in PlayerPrefs. A first SaveLoadScr loads its defaults
 * from the test's empty prefs file over preset statics; then the gate, star and trophy scripts
 * run, and a second SaveLoadScr must bring the progress back.
 */
using UnityEngine;
using Xunit;

public class SaveTests : SceneTest
{
    [Fact]
    public void ProgressThatTheGameSavedIsThereWhenSaveLoadStartsAgain()
    {
        SaveLoadScr.LevelsUnlocked = 5;
        AudioListener.volume = 0;
        Make("Save", typeof(SaveLoadScr));
        Host.Frame();
        Assert.Equal(1, SaveLoadScr.LevelsUnlocked);
        Assert.Equal(0, SaveLoadScr.WaLaStr);
        Assert.Equal(1, AudioListener.volume);

        SaveLoadScr.CurrentLevel = 4;
        GameInit.STARS = 2;
        Touch(Make("Gate", typeof(GateScr)), Player(Vector3.zero));
        Make("Stars", typeof(GUITexture), typeof(DrawStarsLvl));
        Host.Run(0.3f);
        Make("Trophy", typeof(UnlckTrphy5)).GetComponent<UnlckTrphy5>().HudTrophyPref = Prefab("Banner");
        Host.Frame();

        // Clearing these makes the values asserted next come only from what the second SaveLoadScr
        // loads.
        SaveLoadScr.LevelsUnlocked = 1;
        SaveLoadScr.WaLaStr = 0;
        SaveLoadScr.TrfE = 0;
        Make("Save", typeof(SaveLoadScr));
        Host.Frame();
        Assert.Equal(2, SaveLoadScr.LevelsUnlocked);
        Assert.Equal(2, SaveLoadScr.WaLaStr);
        Assert.Equal(1, SaveLoadScr.TrfE);
    }
}
