/*
 * Keeps the player's progress, settings and run state in static fields, so any script can read and
 * write them without a reference, and they outlive this object and each scene. The field
 * initialisers are the new-game values. Start runs on the frame after the object appears. It
 * overwrites the unlocked-level count, every per-level star count, every trophy flag and the
 * volume from PlayerPrefs, then hands the volume to AudioListener. Lives, Score, CurrentLevel,
 * CurrentWorld, CharSelect, useControll, MusicOpts and EnemiesSmacked are not loaded there and
 * keep whatever the code last set.
 */
using System;
using UnityEngine;
/// <summary>
/// The player's progress and the run's state, in statics that every scene reads. Start loads the
/// saved progress: each key that the scripts save with PlayerPrefs.SetInt under a member's own
/// name. A key never saved keeps the new-game value.
/// </summary>
[Serializable]
public class SaveLoadScr : MonoBehaviour
{
    /// <summary>
    /// A new run starts with 3 lives; since Start never reads this one back, each new process
    /// begins at 3 whatever was saved.
    /// </summary>
    [NonSerialized]
    public static int Lives = 3;
    [NonSerialized]
    public static int Score = 0;
    /// <summary>
    /// Has no initialiser, so it reads 0 until code sets it; the example sets it to 4 before the
    /// first frame, so every Start already sees that value.
    /// </summary>
    [NonSerialized]
    public static int CurrentLevel;
    [NonSerialized]
    public static int CurrentWorld;
    /// <summary>
    /// Counted from 1: GateScr raises it and DrawStarsMenu locks each LevelNum above it.
    /// </summary>
    [NonSerialized]
    public static int LevelsUnlocked = 1;
    [NonSerialized]
    public static int CharSelect = 1;
    [NonSerialized]
    public static int useControll = 0;
    [NonSerialized]
    public static int MusicOpts = 1;
    [NonSerialized]
    public static int EnemiesSmacked = 0;
    /// <summary>
    /// Start reads this one with GetFloat, unlike the int fields. It only reaches the heard volume
    /// through the copy to AudioListener.volume at the end of Start, so changing this field alone
    /// later leaves the heard volume unchanged.
    /// </summary>
    [NonSerialized]
    public static float GlobalVolume = 1;
    // Trophy flags, 1 once won.
    [NonSerialized]
    public static int TrfA;
    [NonSerialized]
    public static int TrfB;
    [NonSerialized]
    public static int TrfC;
    [NonSerialized]
    public static int TrfD;
    [NonSerialized]
    public static int TrfE;
    [NonSerialized]
    public static int TrfF;
    [NonSerialized]
    public static int TrfG;
    [NonSerialized]
    public static int TrfH;
    [NonSerialized]
    public static int TrfI;
    [NonSerialized]
    public static int TrfJ;
    // Best stars per level, worlds a to d and levels a to f.
    [NonSerialized]
    public static int WaLaStr;
    [NonSerialized]
    public static int WaLbStr;
    [NonSerialized]
    public static int WaLcStr;
    [NonSerialized]
    public static int WaLdStr;
    [NonSerialized]
    public static int WaLeStr;
    [NonSerialized]
    public static int WaLfStr;
    [NonSerialized]
    public static int WbLaStr;
    [NonSerialized]
    public static int WbLbStr;
    [NonSerialized]
    public static int WbLcStr;
    [NonSerialized]
    public static int WbLdStr;
    [NonSerialized]
    public static int WbLeStr;
    [NonSerialized]
    public static int WbLfStr;
    [NonSerialized]
    public static int WcLaStr;
    [NonSerialized]
    public static int WcLbStr;
    [NonSerialized]
    public static int WcLcStr;
    [NonSerialized]
    public static int WcLdStr;
    [NonSerialized]
    public static int WcLeStr;
    [NonSerialized]
    public static int WcLfStr;
    [NonSerialized]
    public static int WdLaStr;
    [NonSerialized]
    public static int WdLbStr;
    [NonSerialized]
    public static int WdLcStr;
    [NonSerialized]
    public static int WdLdStr;
    [NonSerialized]
    public static int WdLeStr;
    [NonSerialized]
    public static int WdLfStr;
    /// <summary>
    /// Writes over the statics, so a value set in code before this runs, such as a raised
    /// LevelsUnlocked, is replaced by the saved value or, with no save, by the default given here.
    /// Each key is the field's name written as a string, so renaming a field does not rename its
    /// key.
    /// </summary>
    public virtual void Start()
    {
        // The default 1 matches the field's initial value, so with no save only level 1 counts as
        // unlocked.
        SaveLoadScr.LevelsUnlocked = PlayerPrefs.GetInt("LevelsUnlocked", 1);
        // 24 reads follow, world a level a through world d level f; a key never saved gives 0
        // stars.
        SaveLoadScr.WaLaStr = PlayerPrefs.GetInt("WaLaStr", 0);
        SaveLoadScr.WaLbStr = PlayerPrefs.GetInt("WaLbStr", 0);
        SaveLoadScr.WaLcStr = PlayerPrefs.GetInt("WaLcStr", 0);
        SaveLoadScr.WaLdStr = PlayerPrefs.GetInt("WaLdStr", 0);
        SaveLoadScr.WaLeStr = PlayerPrefs.GetInt("WaLeStr", 0);
        SaveLoadScr.WaLfStr = PlayerPrefs.GetInt("WaLfStr", 0);
        SaveLoadScr.WbLaStr = PlayerPrefs.GetInt("WbLaStr", 0);
        SaveLoadScr.WbLbStr = PlayerPrefs.GetInt("WbLbStr", 0);
        SaveLoadScr.WbLcStr = PlayerPrefs.GetInt("WbLcStr", 0);
        SaveLoadScr.WbLdStr = PlayerPrefs.GetInt("WbLdStr", 0);
        SaveLoadScr.WbLeStr = PlayerPrefs.GetInt("WbLeStr", 0);
        SaveLoadScr.WbLfStr = PlayerPrefs.GetInt("WbLfStr", 0);
        SaveLoadScr.WcLaStr = PlayerPrefs.GetInt("WcLaStr", 0);
        SaveLoadScr.WcLbStr = PlayerPrefs.GetInt("WcLbStr", 0);
        SaveLoadScr.WcLcStr = PlayerPrefs.GetInt("WcLcStr", 0);
        SaveLoadScr.WcLdStr = PlayerPrefs.GetInt("WcLdStr", 0);
        SaveLoadScr.WcLeStr = PlayerPrefs.GetInt("WcLeStr", 0);
        SaveLoadScr.WcLfStr = PlayerPrefs.GetInt("WcLfStr", 0);
        SaveLoadScr.WdLaStr = PlayerPrefs.GetInt("WdLaStr", 0);
        SaveLoadScr.WdLbStr = PlayerPrefs.GetInt("WdLbStr", 0);
        SaveLoadScr.WdLcStr = PlayerPrefs.GetInt("WdLcStr", 0);
        SaveLoadScr.WdLdStr = PlayerPrefs.GetInt("WdLdStr", 0);
        SaveLoadScr.WdLeStr = PlayerPrefs.GetInt("WdLeStr", 0);
        SaveLoadScr.WdLfStr = PlayerPrefs.GetInt("WdLfStr", 0);
        // Ten trophy flags, A to J, each 0 until one is saved.
        SaveLoadScr.TrfA = PlayerPrefs.GetInt("TrfA", 0);
        SaveLoadScr.TrfB = PlayerPrefs.GetInt("TrfB", 0);
        SaveLoadScr.TrfC = PlayerPrefs.GetInt("TrfC", 0);
        SaveLoadScr.TrfD = PlayerPrefs.GetInt("TrfD", 0);
        SaveLoadScr.TrfE = PlayerPrefs.GetInt("TrfE", 0);
        SaveLoadScr.TrfF = PlayerPrefs.GetInt("TrfF", 0);
        SaveLoadScr.TrfG = PlayerPrefs.GetInt("TrfG", 0);
        SaveLoadScr.TrfH = PlayerPrefs.GetInt("TrfH", 0);
        SaveLoadScr.TrfI = PlayerPrefs.GetInt("TrfI", 0);
        SaveLoadScr.TrfJ = PlayerPrefs.GetInt("TrfJ", 0);
        SaveLoadScr.GlobalVolume = PlayerPrefs.GetFloat("GlobalVolume", 1);
        AudioListener.volume = SaveLoadScr.GlobalVolume;
    }
    public virtual void Main()
    {
    }
}
