using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, with the game's statics as a new process has them, the
/// same random numbers and a PlayerPrefs file of its own.
/// </summary>
public abstract class SceneTest : IDisposable
{
    static readonly List<(FieldInfo field, object value)> initialStatics = typeof(SaveLoadScr).Assembly.GetTypes()
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly)
        .Select(field => (field, field.GetValue(null)))
        .ToList();

    readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected SceneTest()
    {
        foreach ((FieldInfo field, object value) in initialStatics)
            field.SetValue(null, value);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        Host.NewScene();
        AudioListener.volume = 1;
        UnityEngine.Random.seed = 1;
    }

    public void Dispose() => File.Delete(prefsFile);

    protected static GameObject Make(string name, params Type[] components)
    {
        var obj = new GameObject(name);
        foreach (Type component in components)
            obj.AddComponent(component);
        return obj;
    }

    protected static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        GameObject child = Make(name, components);
        child.transform.parent = parent.transform;
        child.transform.localPosition = Vector3.zero;
        return child;
    }

    /// <summary>
    /// A prefab tagged with its name, so that its copies can be counted.
    /// </summary>
    protected static GameObject Prefab(string name, params Type[] components)
    {
        GameObject prefab = Make(name, components);
        prefab.tag = name;
        return Host.Prefab(prefab);
    }

    protected static int Count(string prefabName) => GameObject.FindGameObjectsWithTag(prefabName).Length;

    protected static GameObject Player(Vector3 position)
    {
        GameObject player = Make("Player", typeof(Collider));
        player.tag = "Player";
        player.transform.position = position;
        return player;
    }

    /// <summary>
    /// Sends what the engine's physics sends when the other object enters this one's trigger.
    /// </summary>
    protected static void Touch(GameObject obj, GameObject other, string message = "OnTriggerEnter") => obj.SendMessage(message, other.GetComponent<Collider>());

    protected static void Click(GameObject button)
    {
        button.SendMessage("OnMouseDown");
        button.SendMessage("OnMouseUp");
    }

    /// <summary>
    /// Holds the key for one frame and lets it go in the next.
    /// </summary>
    protected static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        Host.Frame();
        Input.SetKey(key, false);
        Host.Frame();
    }

    protected static Texture2D Texture() => new Texture2D(1, 1);

    protected static GameObject Banner()
    {
        GameObject banner = Prefab("Banner", typeof(TrphyunlckBanner));
        Child(banner, "TrophyText", typeof(GUIText));
        return Host.Prefab(banner);
    }

    protected static string BannerText() => GameObject.Find("TrophyText").guiText.text;

    protected static GameObject WorldMenu()
    {
        GameObject menu = Make("WorldMenu");
        for (int i = 1; i <= 5; i++)
            Child(menu, "ObjWorld" + i);
        Child(menu, "WorldTitle", typeof(GUIText));
        Child(menu, "WorldShadow", typeof(GUIText));
        menu.AddComponent<WorldSelScr>().HudTrophyPref = Banner();
        return menu;
    }
}
