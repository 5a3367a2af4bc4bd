/*
 * Scene tests for trophies: the trophy room tiles and counter, and the unlocking of trophies from
 * star totals and enemies smacked. Progress is set directly through SaveLoadScr's static fields.
 * The tests check PlayerPrefs and the banner text, and Host.NewScene starts each later check from
 * a fresh scene.
 */
using UnityEngine;
using Xunit;

public class TrophyTests : SceneTest
{
    [Fact]
    public void TheTrophyRoomShowsEachTrophyLockedUntilWonAndTheCount()
    {
        SaveLoadScr.TrfA = 1;
        SaveLoadScr.TrfB = 1;
        SaveLoadScr.TrfH = 1;
        Texture2D locked = Texture();
        // The array has 11 slots so trophy numbers 1 to 10 can index it directly. Only 1, 6 and 10
        // get tiles.
        var tiles = new GameObject[11];
        foreach (int number in new[] { 1, 6, 10 })
        {
            tiles[number] = Make("Trophy" + number, typeof(Renderer), typeof(TrophyDraw));
            Child(tiles[number], "TrophyDescr", typeof(TextMesh));
            tiles[number].GetComponent<TrophyDraw>().TrophyNum = number;
            tiles[number].GetComponent<TrophyDraw>().LockedIcon = locked;
        }
        GameObject count = Make("Count", typeof(GUIText), typeof(DrawTrophiesNum));
        Host.Frame();
        Assert.Equal("World 1 Cleared\nComplete World 1", tiles[1].transform.Find("TrophyDescr").GetComponent<TextMesh>().text);
        // Trophy 1 is won because TrfA is 1, so no locked icon is set. Trophy 6 is not won and
        // shows the locked icon.
        Assert.Null(tiles[1].renderer.material.mainTexture);
        Assert.Equal("Counting Stars\nCollect 36 Stars", tiles[6].transform.Find("TrophyDescr").GetComponent<TextMesh>().text);
        Assert.Same(locked, tiles[6].renderer.material.mainTexture);
        Assert.Same(locked, tiles[10].renderer.material.mainTexture);
        // With TrfA, TrfB and TrfH set, the count reads 3 out of 10.
        Assert.Equal("3/10", count.guiText.text);
    }

    [Fact]
    public void StarsWinCountingStarsAt36AndStarCollectorAt72Once()
    {
        // The stars add up to 3 + 3 + 30 = 36, which must win TrfF but not TrfG.
        SaveLoadScr.WaLaStr = 3;
        SaveLoadScr.WdLfStr = 3;
        SaveLoadScr.WbLcStr = 30;
        WorldMenu();
        Host.Run(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("TrfF"));
        Assert.Equal(0, SaveLoadScr.TrfG);
        Assert.Equal("ACHIEVEMENT UNLOCKED!\nCOUNTING STARS", BannerText());

        Host.NewScene();
        // Adding 36 more brings the total to 72, which wins TrfG.
        SaveLoadScr.WbLdStr = 36;
        WorldMenu();
        Host.Run(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("TrfG"));
        Assert.Equal("ACHIEVEMENT UNLOCKED!\nSTAR COLLECTOR", BannerText());

        Host.NewScene();
        // A further scene with the same totals must show no banner, so each trophy is announced
        // only once.
        WorldMenu();
        Host.Run(0.1f);
        Assert.Equal(0, Count("Banner"));
    }

    [Fact]
    public void A100thEnemyWinsSmackTheBadGuysOnce()
    {
        Make("GameInit", typeof(GameInit)).GetComponent<GameInit>().HudTrophyPref = Banner();
        Make("Trophy", typeof(UnlckTrphy10));
        SaveLoadScr.EnemiesSmacked = 99;
        Host.Run(0.1f);
        // 99 enemies are not enough. 100 unlocks TrfJ, and 101 must not add a second banner.
        Assert.Equal(0, Count("Banner"));
        SaveLoadScr.EnemiesSmacked = 100;
        Host.Run(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("TrfJ"));
        Assert.Equal("ACHIEVEMENT UNLOCKED!\nSMACK THE BAD GUYS", BannerText());
        SaveLoadScr.EnemiesSmacked = 101;
        Host.Run(0.1f);
        Assert.Equal(1, Count("Banner"));
    }
}
