/*
 * Tests the world, level and character menus, SwipeControl page turning, level loading, and
 * spawning the chosen character with the camera following it. The menu scripts share the static
 * SwipeControl.currentValue as the selected index, so several tests set it directly instead of
 * swiping. Mouse gives one sample of a drag per frame, and Application.loadedLevelName or
 * loadedLevel shows which scene a button asked for.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectTests : SceneTest
{
    /// <summary>
    /// Keeps the pointer at y 300, sets the left button and runs one frame.
    /// </summary>
    static void Mouse(float x, bool held)
    {
        Input.mousePosition = new Vector3(x, 300, 0);
        Input.SetMouseButton(0, held);
        Host.Frame();
    }

    [Fact]
    public void SwipingChoosesAWorldThatSpinsAndItsButtonOpensItsLevels()
    {
        GameObject menu = WorldMenu();
        Transform[] worlds = Enumerable.Range(1, 5).Select(i => menu.transform.Find("ObjWorld" + i)).ToArray();
        Make("Carousel", typeof(Example3DObjects)).GetComponent<Example3DObjects>().obj = worlds;
        GameObject soon = Make("ComingSoon", typeof(GUIText), typeof(LockedWorld));
        GameObject enter = Make("Enter", typeof(GUITexture), typeof(AudioSource), typeof(BtnWorldSel));
        Host.Run(2);
        Assert.Equal("World 1", menu.transform.Find("WorldTitle").guiText.text);
        // For the unlocked first world, ComingSoon is expected to show a single space.
        Assert.Equal(" ", soon.guiText.text);

        // The drag runs from x 700 to x 444, 256 px to the left, over several held frames, then
        // releases. It must advance the selection from 0 to 1.
        Mouse(700, true);
        for (int i = 0; i < 5; i++)
            Mouse(444, true);
        Mouse(444, false);
        Assert.Equal(1, SwipeControl.currentValue);
        Host.Run(2);
        Assert.Equal("World 2", menu.transform.Find("WorldTitle").guiText.text);
        Assert.Equal("World 2", menu.transform.Find("WorldShadow").guiText.text);
        Assert.Equal(10, SaveLoadScr.CurrentLevel);
        Assert.Equal(2, SaveLoadScr.CurrentWorld);
        // After 2 s the chosen world is expected centred at x 0 and raised to y 1, the next one at
        // x 28.5–29, and the chosen one turned 60° about y.
        Assert.Equal(0, worlds[1].position.x, 1);
        Assert.Equal(1, worlds[1].position.y, 1);
        Assert.InRange(worlds[2].position.x, 28.5f, 29);
        Assert.Equal(0, worlds[2].position.y, 1);
        Assert.Equal(60, worlds[1].eulerAngles.y, 0);

        // The volume at the moment of the click must come back when SaveLoadScr starts again, even
        // though the listener was set to 1 in between.
        AudioListener.volume = 0.5f;
        Click(enter);
        Host.Run(0.3f);
        Assert.Equal("MenuLevels2", Application.loadedLevelName);
        AudioListener.volume = 1;
        Make("Save", typeof(SaveLoadScr));
        Host.Frame();
        Assert.Equal(0.5f, AudioListener.volume);
    }

    [Fact]
    public void ClicksOnTheEdgesAndTheStickTurnThePage()
    {
        SwipeControl swipe = Make("Swipe", typeof(SwipeControl)).GetComponent<SwipeControl>();
        // With maxValue 2 and the rectangle covering the whole screen, clicks at x 800 step right
        // and clamp at 2, and a click at x 100 steps left.
        swipe.partWidth = 100;
        swipe.maxValue = 2;
        swipe.mouseRect = new Rect(0, 0, 1024, 768);
        Host.Run(0.3f);
        foreach (int expected in new[] { 1, 2, 2 })
        {
            Mouse(800, true);
            Mouse(800, false);
            Assert.Equal(expected, SwipeControl.currentValue);
        }
        Mouse(100, true);
        Mouse(100, false);
        Assert.Equal(1, SwipeControl.currentValue);

        // The Horizontal axis is ignored until useControll is 1; then one frame at -1 moves the
        // value from 1 to 0.
        Input.SetAxis("Horizontal", -1);
        Host.Frame();
        Assert.Equal(1, SwipeControl.currentValue);
        SaveLoadScr.useControll = 1;
        Host.Frame();
        Assert.Equal(0, SwipeControl.currentValue);
        // Holding the axis at +1 leaves the value unchanged for the first 0.2 s and steps it to 1
        // by 0.4 s.
        Input.SetAxis("Horizontal", 1);
        Host.Run(0.2f);
        Assert.Equal(0, SwipeControl.currentValue);
        Host.Run(0.2f);
        Assert.Equal(1, SwipeControl.currentValue);
    }

    [Fact]
    public void WorldFiveIsComingSoonAndEscapeGoesBack()
    {
        GameObject menu = WorldMenu();
        GameObject soon = Make("ComingSoon", typeof(GUIText), typeof(LockedWorld));
        // Index 4 is the fifth world, shown as "World 5" with the coming-soon text.
        SwipeControl.currentValue = 4;
        Host.Frame();
        Assert.Equal("coming\nsoon", soon.guiText.text);
        Assert.Equal("World 5", menu.transform.Find("WorldTitle").guiText.text);
        Assert.Equal(5, SaveLoadScr.CurrentWorld);
        Press(KeyCode.Escape);
        Assert.Equal("StartMenu", Application.loadedLevelName);
    }

    /// <summary>
    /// Builds the GUIText children and six ObjLevel children under the names the tests read back.
    /// </summary>
    static GameObject LevelMenu(int world)
    {
        GameObject menu = Make("LevelMenu");
        foreach (string text in new[] { "StarsTxt", "StarsTxtShad", "LevelTitle", "LevelShadow" })
            Child(menu, text, typeof(GUIText));
        for (int i = 1; i <= 6; i++)
            Child(menu, "ObjLevel" + i);
        menu.AddComponent<LevelSelect>().curWorld = world;
        return menu;
    }

    /// <summary>
    /// Builds one level tile whose StarsLevel child shows the stars texture, or whose own renderer
    /// shows the lock icon.
    /// </summary>
    static GameObject Tile(int level, Texture2D lockIcon, Texture2D threeStars)
    {
        GameObject tile = Make("Tile" + level, typeof(Renderer), typeof(DrawStarsMenu));
        Child(tile, "StarsLevel", typeof(Renderer));
        DrawStarsMenu draw = tile.GetComponent<DrawStarsMenu>();
        draw.LevelNum = level;
        draw.lockicon = lockIcon;
        draw.starsc = threeStars;
        return tile;
    }

    [Fact]
    public void TheLevelMenuShowsStarsAndLocksAndLoadsTheChosenUnlockedLevel()
    {
        // The shown total of 4 matches WaLaStr 3 plus WaLbStr 1.
        SaveLoadScr.WaLaStr = 3;
        SaveLoadScr.WaLbStr = 1;
        SaveLoadScr.LevelsUnlocked = 2;
        SaveLoadScr.CurrentWorld = 1;
        Texture2D lockIcon = Texture(), threeStars = Texture();
        GameObject menu = LevelMenu(1);
        GameObject first = Tile(1, lockIcon, threeStars), third = Tile(3, lockIcon, threeStars);
        GameObject start = Make("Start", typeof(GUITexture), typeof(AudioSource), typeof(BtnLevelSel));
        SwipeControl.currentValue = 1;
        Host.Run(0.5f);
        Assert.Equal("4/18", menu.transform.Find("StarsTxt").guiText.text);
        Assert.Equal("4/18", menu.transform.Find("StarsTxtShad").guiText.text);
        Assert.Same(threeStars, first.transform.Find("StarsLevel").gameObject.renderer.material.mainTexture);
        Assert.True(first.transform.Find("StarsLevel").gameObject.renderer.enabled);
        // Level 3 is past LevelsUnlocked 2, so its tile shows the lock and hides its stars, while
        // level 1 shows the three-star texture.
        Assert.Same(lockIcon, third.renderer.material.mainTexture);
        Assert.False(third.transform.Find("StarsLevel").gameObject.renderer.enabled);
        Assert.Equal("Level 1-2", menu.transform.Find("LevelTitle").guiText.text);
        // Index 1 selects the second level: the title reads "Level 1-2" and ObjLevel2 is expected
        // scaled to about 12.5.
        Assert.Equal(12.5f, menu.transform.Find("ObjLevel2").localScale.x, 1);
        Assert.Equal(5, SaveLoadScr.CurrentLevel);

        Click(start);
        Host.Run(0.7f);
        Assert.Equal("LevelLoader", Application.loadedLevelName);
        // The loader is expected to open level index 5, the CurrentLevel set by the menu, after
        // about 3 s.
        Make("Loading", typeof(LevelLoadScr));
        Host.Run(3.1f);
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void LevelOneOnePlaysTheIntroAndALockedLevelWaitsForAnotherPress()
    {
        SaveLoadScr.CurrentWorld = 1;
        SaveLoadScr.CurrentLevel = 4;
        GameObject start = Make("Start", typeof(GUITexture), typeof(AudioSource), typeof(BtnLevelSel));
        Host.Frame();
        Click(start);
        Host.Run(0.7f);
        Assert.Equal("scene-intro", Application.loadedLevelName);

        // A locked level must load nothing: "scene-intro" is still the name left by the first
        // part. After unlocking, the same button must answer a second press.
        SaveLoadScr.CurrentWorld = 2;
        SaveLoadScr.CurrentLevel = 7;
        SaveLoadScr.LevelsUnlocked = 6;
        SwipeControl.currentValue = 0;
        start = Make("Start", typeof(GUITexture), typeof(AudioSource), typeof(BtnLevelSel));
        Host.Frame();
        Click(start);
        Host.Run(0.7f);
        Assert.Equal("scene-intro", Application.loadedLevelName);
        SaveLoadScr.LevelsUnlocked = 7;
        Click(start);
        Host.Run(0.7f);
        Assert.Equal("LevelLoader", Application.loadedLevelName);
    }

    [Fact]
    public void LevelsPastEightShowTheBuyMessageInsteadOfLoading()
    {
        // Level 10 is past eight, so even though it is unlocked the button shows Buy and no scene
        // is loaded. The loader also shows Buy and then returns to MenuLevels1.
        SaveLoadScr.CurrentWorld = 2;
        SaveLoadScr.CurrentLevel = 10;
        SaveLoadScr.LevelsUnlocked = 24;
        GameObject buy = Make("Buy");
        buy.SetActive(false);
        GameObject start = Make("Start", typeof(GUITexture), typeof(AudioSource), typeof(BtnLevelSel));
        start.GetComponent<BtnLevelSel>().BuyMessage = buy;
        Host.Frame();
        Click(start);
        Host.Run(1);
        Assert.True(buy.activeSelf);
        Assert.Equal("", Application.loadedLevelName);

        buy.SetActive(false);
        Make("Loading", typeof(LevelLoadScr)).GetComponent<LevelLoadScr>().BuyMessage = buy;
        Host.Frame();
        Assert.True(buy.activeSelf);
        Host.Run(3.1f);
        Assert.Equal("MenuLevels1", Application.loadedLevelName);
    }

    [Fact]
    public void LevelTilesSlideAlongTheColumn()
    {
        Transform[] tiles = Enumerable.Range(0, 3).Select(i => Make("Tile" + i).transform).ToArray();
        Example3DVertical column = Make("Column", typeof(Example3DVertical)).GetComponent<Example3DVertical>();
        column.obj = tiles;
        column.maxXPos = 100;
        Host.Run(0.1f);
        SwipeControl.currentValue = 2;
        Host.Run(2);
        // At index 2, the third tile is expected at y 0 and x 1, and the second one 50 below it.
        Assert.Equal(0, tiles[2].position.y, 1);
        Assert.Equal(1, tiles[2].position.x, 1);
        Assert.Equal(-50, tiles[1].position.y, 1);
        Assert.Equal(0, tiles[1].position.x, 1);
    }

    GameObject CharacterMenu()
    {
        GameObject menu = Make("CharacterMenu");
        for (int i = 1; i <= 6; i++)
            Child(menu, "ObjChar" + i);
        foreach (string text in new[] { "WorldTitle", "WorldShadow", "CharCost", "CharCostShad" })
            Child(menu, text, typeof(GUIText));
        Child(menu, "guistar", typeof(GUITexture));
        CharacterSel select = menu.AddComponent<CharacterSel>();
        select.HUDfaces = Make("Face", typeof(GUITexture));
        // Every public Texture2D field of CharacterSel gets its own texture, so Assert.Same can
        // tell the faces apart.
        foreach (System.Reflection.FieldInfo face in typeof(CharacterSel).GetFields().Where(f => f.FieldType == typeof(Texture2D)))
            face.SetValue(select, Texture());
        return menu;
    }

    static string Text(GameObject menu, string child) => menu.transform.Find(child).guiText.text;

    [Fact]
    public void LockedCharactersShowTheStarsNeededAndUnlockedOnesArePicked()
    {
        SaveLoadScr.WaLaStr = 20;
        SaveLoadScr.WdLfStr = 20;
        GameObject menu = CharacterMenu();
        CharacterSel select = menu.GetComponent<CharacterSel>();
        GameObject face = select.HUDfaces;
        Host.Frame();
        Assert.Equal("Angelo", Text(menu, "WorldTitle"));
        Assert.Same(select.CharA, face.guiTexture.texture);
        // The second character is locked: its cost and the star show, CharSelect is 1, and the
        // face stays CharA.
        SwipeControl.currentValue = 1;
        Host.Frame();
        Assert.Equal("Angela", Text(menu, "WorldShadow"));
        Assert.Equal("32 to UnlocK", Text(menu, "CharCost"));
        Assert.Equal("32 to UnlocK", Text(menu, "CharCostShad"));
        Assert.True(menu.transform.Find("guistar").guiTexture.enabled);
        Assert.Equal(1, SaveLoadScr.CharSelect);
        Assert.Same(select.CharA, face.guiTexture.texture);
        // The third character is unlocked, so the test expects CharSelect 3, face CharC, no star,
        // and ObjChar3 turned 0.6° after one frame.
        SwipeControl.currentValue = 2;
        Host.Frame();
        Assert.Equal(" ", Text(menu, "CharCost"));
        Assert.False(menu.transform.Find("guistar").guiTexture.enabled);
        Assert.Equal(3, SaveLoadScr.CharSelect);
        Assert.Same(select.CharC, face.guiTexture.texture);
        Assert.Equal(0.6f, menu.transform.Find("ObjChar3").eulerAngles.y, 1);

        // A CharIconScr created with CharSelect at 3 is expected to show its CharC texture.
        GameObject icon = Make("Icon", typeof(GUITexture), typeof(CharIconScr));
        CharIconScr iconScript = icon.GetComponent<CharIconScr>();
        iconScript.CharC = Texture();
        Host.Frame();
        Assert.Same(iconScript.CharC, icon.guiTexture.texture);
    }

    [Fact]
    public void TheLevelSpawnsTheChosenCharacterAndTheCameraFollowsIt()
    {
        // CharSelect 3 must spawn the CharC prefab at the Spawn-Player marker, remove the marker,
        // and start the camera at the spawn's x of 5.
        SaveLoadScr.CharSelect = 3;
        Make("Spawn-Player").transform.position = new Vector3(5, 1, 0);
        GameObject camera = Make("Camera", typeof(FollowTransform));
        FollowTransform follow = camera.GetComponent<FollowTransform>();
        follow.CharA = Prefab("Angelo");
        follow.CharC = Prefab("Minion");
        follow.CharC.tag = "Player";
        Host.Frame();
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        Assert.Equal("Minion", player.name);
        Assert.Null(GameObject.Find("Spawn-Player"));
        Assert.Equal(5, camera.transform.position.x);
        player.transform.position = new Vector3(7, -5, 0);
        Host.Frame();
        Assert.Equal(7, camera.transform.position.x);
        // The camera follows the player to x 7 at y -5, but stays at x 7 once the player drops to
        // y -9.
        player.transform.position = new Vector3(9, -9, 0);
        Host.Frame();
        Assert.Equal(7, camera.transform.position.x);
    }
}
