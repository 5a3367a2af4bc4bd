/*
 * Checks that each HUD drawer copies a static game value into its text or texture on every frame.
 * Text<T> gives each text drawer a TextShadow child, so the tests can check the shadow matches.
 * Texture drawers get a distinct texture per field, so Assert.Same tells which one was picked.
 */
using UnityEngine;
using Xunit;

public class HudTests : SceneTest
{
    static GameObject Text<T>() where T : MonoBehaviour
    {
        GameObject text = Make(typeof(T).Name, typeof(GUIText), typeof(T));
        Child(text, "TextShadow", typeof(GUIText));
        return text;
    }

    /// <summary>
    /// Reads the shadow child's text; Transform.Find returns null when the child is missing, so
    /// this throws for an object not built by Text&lt;T&gt;.
    /// </summary>
    static string Shadow(GameObject text) => text.transform.Find("TextShadow").gameObject.guiText.text;

    [Fact]
    public void TheHudShowsTheScoreInSevenDigitsTheLivesAndTheHalos()
    {
        GameObject score = Text<DrawScore>(), lives = Text<DrawLives>(), halos = Text<CoinsDrawScr>();
        SaveLoadScr.Score = 250;
        SaveLoadScr.Lives = 4;
        GameInit.COINS = 17;
        Host.Frame();
        // A score of 250 is padded with zeros to seven digits, and the shadow shows the same.
        Assert.Equal("0000250", score.guiText.text);
        Assert.Equal("0000250", Shadow(score));
        Assert.Equal("4", lives.guiText.text);
        Assert.Equal("4", Shadow(lives));
        Assert.Equal("17", halos.guiText.text);
        Assert.Equal("17", Shadow(halos));
    }

    [Fact]
    public void TheScoreIsPaddedToSevenDigitsAtEveryLength()
    {
        GameObject score = Text<DrawScore>();
        // Values run from one to seven digits; D7 pads each to seven, so 42 must show as 0000042
        // and 1234567 unchanged.
        foreach (int value in new[] { 0, 7, 42, 999, 1000, 54321, 123456, 1234567 })
        {
            SaveLoadScr.Score = value;
            Host.Frame();
            Assert.Equal(value.ToString("D7"), score.guiText.text);
        }
    }

    [Fact]
    public void ThePowerIconFollowsTheCharacterAndItsPower()
    {
        GameObject icon = Make("Power", typeof(GUITexture), typeof(DrawCharPow));
        DrawCharPow draw = icon.GetComponent<DrawCharPow>();
        // Every public field gets its own new texture, so each field can be told apart by
        // reference.
        foreach (System.Reflection.FieldInfo field in typeof(DrawCharPow).GetFields())
            field.SetValue(draw, Texture());
        // The texture's letters follow the character, then the power: character 1 at power 0 gives
        // powAA and at 3 gives powAD, character 4 at power 2 gives powDC, and character 6 at power
        // 1 gives powFB.
        SaveLoadScr.CharSelect = 1;
        Host.Frame();
        Assert.Same(draw.powAA, icon.guiTexture.texture);
        GameInit.CharPower = 3;
        Host.Frame();
        Assert.Same(draw.powAD, icon.guiTexture.texture);
        SaveLoadScr.CharSelect = 4;
        GameInit.CharPower = 2;
        Host.Frame();
        Assert.Same(draw.powDC, icon.guiTexture.texture);
        SaveLoadScr.CharSelect = 6;
        GameInit.CharPower = 1;
        Host.Frame();
        Assert.Same(draw.powFB, icon.guiTexture.texture);
    }

    [Fact]
    public void TheLevelStarsShowOnlyOnceAStarIsTaken()
    {
        GameObject stars = Make("Stars", typeof(GUITexture), typeof(DrawLvlStars));
        DrawLvlStars draw = stars.GetComponent<DrawLvlStars>();
        draw.starsb = Texture();
        draw.starsc = Texture();
        // With 0 stars the texture is hidden; 2 shows starsb, 4 still leaves starsb, and 0 hides
        // it again.
        Host.Frame();
        Assert.False(stars.guiTexture.enabled);
        GameInit.STARS = 2;
        Host.Frame();
        Assert.True(stars.guiTexture.enabled);
        Assert.Same(draw.starsb, stars.guiTexture.texture);
        GameInit.STARS = 4;
        Host.Frame();
        Assert.Same(draw.starsb, stars.guiTexture.texture);
        GameInit.STARS = 0;
        Host.Frame();
        Assert.False(stars.guiTexture.enabled);
    }

    [Fact]
    public void TheBossLifeShowsOneTextureForEachLifeLeft()
    {
        GameObject life = Make("BossLife", typeof(GUITexture), typeof(DrawBossLife));
        DrawBossLife draw = life.GetComponent<DrawBossLife>();
        draw.bossTexA = Texture();
        draw.bossTexB = Texture();
        draw.bossTexC = Texture();
        draw.bossTexD = Texture();
        // The default bosslife shows bossTexD; 1 shows B, -1 leaves B showing and 0 shows A.
        Host.Frame();
        Assert.Same(draw.bossTexD, life.guiTexture.texture);
        GameInit.bosslife = 1;
        Host.Frame();
        Assert.Same(draw.bossTexB, life.guiTexture.texture);
        GameInit.bosslife = -1;
        Host.Frame();
        Assert.Same(draw.bossTexB, life.guiTexture.texture);
        GameInit.bosslife = 0;
        Host.Frame();
        Assert.Same(draw.bossTexA, life.guiTexture.texture);
    }

    [Fact]
    public void TheLevelTitleNamesTheWorldAndItsLevel()
    {
        // Level 16 is named world 3, level 1, and the world is also written back to CurrentWorld.
        SaveLoadScr.CurrentLevel = 16;
        GameObject title = Text<DrawLevel>();
        Host.Frame();
        Assert.Equal(3, SaveLoadScr.CurrentWorld);
        Assert.Equal("World 3 - 1", title.guiText.text);
        Assert.Equal("World 3 - 1", Shadow(title));
    }
}
