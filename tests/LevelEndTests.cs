/*
 * Checks what follows the end of a level: the gate's next scene and unlocks, the clear screen's
 * stars, the ending's one-time trophy and the slot machine's prizes. Machine builds a machine with
 * reels, prize effects and a hidden no-win object. Play drives it by watching its private dragged
 * field through reflection and seeding Random so the reels stop on chosen symbols. Host.NewScene
 * separates several plays within one test.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelEndTests : SceneTest
{
    [Fact]
    public void TheGateUnlocksTheNextLevelAndTheClearScreenKeepsTheBestStars()
    {
        // At level 5 with 2 unlocked, touching the gate loads LevelClear, moves to level 6 and
        // saves 3 unlocked.
        SaveLoadScr.CurrentLevel = 5;
        SaveLoadScr.LevelsUnlocked = 2;
        // A stored best of 3 with only 1 star this run: the clear screen keeps 3 and saves nothing
        // under that key.
        SaveLoadScr.WaLbStr = 3;
        GameInit.STARS = 1;
        Touch(Make("Gate", typeof(GateScr)), Player(Vector3.zero));
        Assert.Equal("LevelClear", Application.loadedLevelName);
        Assert.Equal(6, SaveLoadScr.CurrentLevel);
        Assert.Equal(3, PlayerPrefs.GetInt("LevelsUnlocked"));

        GameObject stars = Make("Stars", typeof(GUITexture), typeof(DrawStarsLvl));
        DrawStarsLvl draw = stars.GetComponent<DrawStarsLvl>();
        draw.starsa = Texture();
        Host.Frame();
        // The stars texture starts hidden and is shown, with starsa, after 0.3 s.
        Assert.False(stars.guiTexture.enabled);
        Host.Run(0.3f);
        Assert.Equal(3, SaveLoadScr.WaLbStr);
        Assert.Equal(0, PlayerPrefs.GetInt("WaLbStr"));
        Assert.True(stars.guiTexture.enabled);
        Assert.Same(draw.starsa, stars.guiTexture.texture);
    }

    [Fact]
    public void ThreeStarsLeadToTheSlotsAndTheFinalGateToTheEnding()
    {
        SaveLoadScr.CurrentLevel = 9;
        SaveLoadScr.LevelsUnlocked = 6;
        // Three stars send the gate to the slots scene instead of LevelClear; unlocks go from 6 to
        // 7 here, and to 8 at the final gate, which loads the ending.
        GameInit.STARS = 3;
        Touch(Make("Gate", typeof(GateScr)), Player(Vector3.zero));
        Assert.Equal("Slots-Scene", Application.loadedLevelName);
        Assert.Equal(7, SaveLoadScr.LevelsUnlocked);

        GameObject finalGate = Make("Gate", typeof(GateScr));
        finalGate.GetComponent<GateScr>().FinalGate = true;
        Touch(finalGate, Player(Vector3.zero));
        Assert.Equal("Ending-scene", Application.loadedLevelName);
        Assert.Equal(8, SaveLoadScr.LevelsUnlocked);
    }

    [Fact]
    public void TheEndingWinsItsTrophyOnceAndGoesOn()
    {
        GameObject ending = Make("Ending", typeof(UnlckTrphy5));
        ending.GetComponent<UnlckTrphy5>().HudTrophyPref = Banner();
        // The first frame saves the trophy flag and spawns one banner; its text is read only after
        // one more frame.
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("TrfE"));
        Assert.Equal(1, Count("Banner"));
        Host.Frame();
        Assert.Equal("ACHIEVEMENT UNLOCKED!\nANGEL RESCUED", BannerText());
        Host.Run(3);
        Assert.Equal("LevelClear", Application.loadedLevelName);

        // A second ending, with the flag already saved, spawns no banner.
        Make("Ending", typeof(UnlckTrphy5)).GetComponent<UnlckTrphy5>().HudTrophyPref = Banner();
        Host.Frame();
        Assert.Equal(0, Count("Banner"));
    }

    /// <summary>
    /// Assigned by Machine; the tests read it to see whether the machine showed a loss.
    /// </summary>
    GameObject noWin;

    SlotsGameScr Machine()
    {
        GameObject machine = Make("Machine", typeof(AudioSource), typeof(SlotsGameScr));
        SlotsGameScr slots = machine.GetComponent<SlotsGameScr>();
        slots.LeverObj = Make("Lever");
        slots.SlotAObj = Make("ReelA");
        slots.SlotBObj = Make("ReelB");
        slots.SlotCObj = Make("ReelC");
        slots.PrtcLife = Prefab("Life");
        slots.PrtcLifes = Prefab("Lifes");
        slots.PrtcBow = Prefab("Bow");
        slots.PrtcWings = Prefab("Wings");
        slots.HudTrophyPref = Banner();
        // Starts inactive, so activeSelf turning true means the draw lost.
        noWin = Make("NoWin");
        noWin.SetActive(false);
        slots.NoWin = noWin;
        Host.Frame();
        return slots;
    }

    /// <summary>
    /// Clicks the machine, seeds the random numbers once the reels spin so that the draw at their
    /// stop gives these symbols, and runs until that draw.
    /// </summary>
    static void Play(SlotsGameScr slots, int a, int b, int c)
    {
        // dragged is private; the loops wait for it to reach 3, while the reels spin, and then 4,
        // at their stop.
        FieldInfo dragged = typeof(SlotsGameScr).GetField("dragged", BindingFlags.NonPublic | BindingFlags.Instance);
        Click(slots.gameObject);
        while ((int)dragged.GetValue(slots) != 3)
            Host.Frame();
        // Tries seeds from 0 up until the first three Range(1, 5) draws are a, b and c; the int
        // overload excludes 5, so symbols run 1 to 4.
        int seed = 0;
        for (; ; seed++)
        {
            Random.seed = seed;
            if (Random.Range(1, 5) == a && Random.Range(1, 5) == b && Random.Range(1, 5) == c)
                break;
        }
        // Setting the found seed again replays those same three draws for the machine at its stop.
        Random.seed = seed;
        while ((int)dragged.GetValue(slots) != 4)
            Host.Frame();
        Faces(slots.SlotAObj, a);
        Faces(slots.SlotBObj, b);
        Faces(slots.SlotCObj, c);
    }

    /// <summary>
    /// The reel is turned to the symbol's (n - 1) * 90 degrees about x and no other way.
    /// </summary>
    static void Faces(GameObject reel, int symbol)
    {
        // Compares by dot product: an absolute value of 1 means the same orientation, as q and -q
        // turn alike; symbol 3, for example, needs 180 degrees about x.
        Quaternion turned = reel.transform.localRotation, wanted = Quaternion.Euler((symbol - 1) * 90, 0, 0);
        Assert.Equal(1, System.Math.Abs(turned.x * wanted.x + turned.y * wanted.y + turned.z * wanted.z + turned.w * wanted.w), 3);
    }

    [Fact]
    public void ThreeTwosWinThreeLivesAndLucky3ThenTheClearScreen()
    {
        SlotsGameScr slots = Machine();
        // Three twos raise lives from 3 to 6 with one Lifes effect, save the trophy flag and spawn
        // a banner; the scene loads between 2.8 and 3.1 s later.
        Play(slots, 2, 2, 2);
        Assert.Equal(6, SaveLoadScr.Lives);
        Assert.Equal(1, Count("Lifes"));
        Assert.Equal(1, PlayerPrefs.GetInt("TrfH"));
        Assert.Equal(1, Count("Banner"));
        Host.Frame();
        Assert.Equal("ACHIEVEMENT UNLOCKED!\nLUCKY 3", BannerText());
        Assert.False(noWin.activeSelf);
        Host.Run(2.8f);
        // An empty level name means no scene has been loaded yet.
        Assert.Equal("", Application.loadedLevelName);
        Host.Run(0.3f);
        Assert.Equal("LevelClear", Application.loadedLevelName);
    }

    [Fact]
    public void ADrawNotAlikeShowsNoWinAndChangesNothingElse()
    {
        SlotsGameScr slots = Machine();
        // A mixed draw shows the no-win object, keeps lives at 3 and power at 0, spawns no effect
        // or banner, and still loads LevelClear within 3.1 s.
        Play(slots, 1, 2, 1);
        Assert.True(noWin.activeSelf);
        Assert.Equal(3, SaveLoadScr.Lives);
        Assert.Equal(0, GameInit.CharPower);
        Assert.Equal(0, Count("Life") + Count("Lifes") + Count("Bow") + Count("Wings") + Count("Banner"));
        Host.Run(3.1f);
        Assert.Equal("LevelClear", Application.loadedLevelName);
    }

    [Fact]
    public void OnesWinALifeAndTheBowAndTheWingsAddToThePowerHeld()
    {
        // Ones add a life, 3 to 4; threes add 2 power, 1 to 3; fours add 1 power, 0 to 1, each
        // with its own effect.
        Play(Machine(), 1, 1, 1);
        Assert.Equal(4, SaveLoadScr.Lives);
        Assert.Equal(1, Count("Life"));

        Host.NewScene();

        GameInit.CharPower = 1;
        Play(Machine(), 3, 3, 3);
        Assert.Equal(3, GameInit.CharPower);
        Assert.Equal(1, Count("Bow"));

        Host.NewScene();
        GameInit.CharPower = 0;
        SaveLoadScr.TrfH = 1;
        Play(Machine(), 4, 4, 4);
        Assert.Equal(1, GameInit.CharPower);
        Assert.Equal(1, Count("Wings"));
    }
}
