// Does the engine's part for one small level, level 1-1: it places the game's objects, sends
// the touches that the engine's physics would send, runs frames and prints what the HUD shows.
using System;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Adds the components in the order given; with no types it gives a bare object, as the "halo"
    /// and "Shadow" children are.
    /// </summary>
    static GameObject Make(string name, params Type[] components)
    {
        var obj = new GameObject(name);
        foreach (Type component in components)
            obj.AddComponent(component);
        return obj;
    }

    static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        GameObject child = Make(name, components);
        // Through the parent link, Host.Prefab and destroying the parent also reach the child.
        child.transform.parent = parent.transform;
        return child;
    }

    static GameObject Hud(Type script)
    {
        // Named after the script type, for example "DrawScore", with the GUIText whose text the
        // report below reads.
        GameObject hud = Make(script.Name, typeof(GUIText), script);
        Child(hud, "TextShadow", typeof(GUIText));
        return hud;
    }

    static void Main()
    {
        Host.NewScene();
        SaveLoadScr.CurrentLevel = 4;
        Make("SaveLoad", typeof(SaveLoadScr));
        Make("GameInit", typeof(GameInit));
        GameObject score = Hud(typeof(DrawScore));
        GameObject halos = Hud(typeof(CoinsDrawScr));
        GameObject lives = Hud(typeof(DrawLives));
        GameObject player = Make("Player", typeof(Collider));
        player.tag = "Player";
        // Prefab takes the sparkle out of the scene, so it gets no Start or Update of its own and
        // serves only as the pickups' template.
        GameObject sparkle = Host.Prefab(Make("Sparkle", typeof(AudioSource), typeof(HaloSoundScr)));

        var touches = new GameObject[4];
        for (int i = 0; i < 3; i++)
        {
            touches[i] = Make("Halo " + (i + 1), typeof(CoinScr));
            // Halos stand at x = 2, 4 and 6 (i = 0, 1, 2) and the star at x = 8, all at y = 1.
            touches[i].transform.position = new Vector3(2 + 2 * i, 1, 0);
            touches[i].GetComponent<CoinScr>().particle = sparkle;
            Child(touches[i], "halo");
            Child(touches[i], "Shadow");
        }
        touches[3] = Make("Star", typeof(StarPickScr));
        touches[3].transform.position = new Vector3(8, 1, 0);
        touches[3].GetComponent<StarPickScr>().particle = sparkle;
        Child(touches[3], "Shadow");
        GameObject gate = Make("Gate", typeof(GateScr));

        Host.Frame();
        Console.WriteLine("Levels unlocked: " + SaveLoadScr.LevelsUnlocked);
        foreach (GameObject touched in touches)
        {
            touched.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
            // Runs round(0.5 / 0.02) = 25 frames before the HUD is read.
            Host.Run(0.5f);
            Console.WriteLine($"{touched.name,-7} score {score.guiText.text}  halos {halos.guiText.text}  lives {lives.guiText.text}  stars {GameInit.STARS}");
        }
        gate.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Host.Frame();
        Console.WriteLine("The gate loads " + Application.loadedLevelName + "; levels unlocked: " + SaveLoadScr.LevelsUnlocked);
    }
}
