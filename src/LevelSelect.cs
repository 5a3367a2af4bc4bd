/*
 * Runs a world's level-select screen. Start adds up six saved star counts for the world in
 * curWorld and writes the total as a fraction into two labels. Each frame, Update reads the shared
 * swipe position in SwipeControl.currentValue, pulses the matching level object, retitles the
 * screen and writes a level number into SaveLoadScr.CurrentLevel. Both methods use startTime,
 * which Start sets, so the pulse is timed from when the screen began. Every lookup uses
 * transform.Find with fixed child names, so StarsTxt, StarsTxtShad, LevelTitle, LevelShadow and
 * ObjLevel1 to ObjLevel6 must exist as direct children.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelect : MonoBehaviour
{
    /// <summary>
    /// Unity serializes this public field, so each level-select object can carry its own world
    /// number, with 1 as the default. Only 1, 2, 3 and 4 have branches in Start and Update; any
    /// other value leaves the labels and SaveLoadScr.CurrentLevel untouched.
    /// </summary>
    public int curWorld = 1;

    /// <summary>
    /// Holds Time.time from when Start ran. Update subtracts it, so the pulse starts at its low
    /// point (scale 12) when the screen opens, not partway through a cycle.
    /// </summary>
    private float startTime;

    /// <summary>
    /// This is the label for the star total. StarsTxtShad below is given the identical string in
    /// each branch of Start.
    /// </summary>
    private GameObject starsTxt;

    private GameObject starsTxtShad;

    /// <summary>
    /// Holds the star sum for the current world. It is written and read only inside Start.
    /// </summary>
    private int tmpStars;

    /// <summary>
    /// Runs once before the first Update. It records startTime first, then caches both labels and
    /// fills them for the current world.
    /// </summary>
    public virtual void Start()
    {
        startTime = Time.time;
        // transform.Find searches only direct children and returns null when no name matches. A
        // missing child makes .gameObject throw here, which ends Start before the labels are
        // filled. startTime is already set by then.
        starsTxt = transform.Find("StarsTxt").gameObject;
        starsTxtShad = transform.Find("StarsTxtShad").gameObject;
        // Each branch tests this single copy of curWorld.
        int world = curWorld;
        if (world == 1)
        {
            // Adds world 1's six per-level counts, the Wa fields a through f. For example, counts
            // 3, 2, 0, 1, 3 and 0 give 9.
            tmpStars = SaveLoadScr.WaLaStr + SaveLoadScr.WaLbStr + SaveLoadScr.WaLcStr + SaveLoadScr.WaLdStr + SaveLoadScr.WaLeStr + SaveLoadScr.WaLfStr;
            // Concatenating the int with a string turns a total of 9 into "9/18". The denominator
            // is the fixed text 18 in every world's branch.
            starsTxt.guiText.text = (tmpStars + "/18");
            starsTxtShad.guiText.text = (tmpStars + "/18");
        }
        else if (world == 2)
        {
            // World 2 adds the Wb fields in the same order, a to f, with the same fixed /18 text.
            tmpStars = SaveLoadScr.WbLaStr + SaveLoadScr.WbLbStr + SaveLoadScr.WbLcStr + SaveLoadScr.WbLdStr + SaveLoadScr.WbLeStr + SaveLoadScr.WbLfStr;
            starsTxt.guiText.text = (tmpStars + "/18");
            starsTxtShad.guiText.text = (tmpStars + "/18");
        }
        else if (world == 3)
        {
            // World 3 adds the Wc group. Apart from the field names, this branch matches the
            // others.
            tmpStars = SaveLoadScr.WcLaStr + SaveLoadScr.WcLbStr + SaveLoadScr.WcLcStr + SaveLoadScr.WcLdStr + SaveLoadScr.WcLeStr + SaveLoadScr.WcLfStr;
            starsTxt.guiText.text = (tmpStars + "/18");
            starsTxtShad.guiText.text = (tmpStars + "/18");
        }
        else if (world == 4)
        {
            // World 4 adds the Wd group. These four branches differ only in which six fields they
            // sum.
            tmpStars = SaveLoadScr.WdLaStr + SaveLoadScr.WdLbStr + SaveLoadScr.WdLcStr + SaveLoadScr.WdLdStr + SaveLoadScr.WdLeStr + SaveLoadScr.WdLfStr;
            starsTxt.guiText.text = (tmpStars + "/18");
            starsTxtShad.guiText.text = (tmpStars + "/18");
        }
    }

    /// <summary>
    /// Runs every frame and repeats every child lookup each time, so a missing child throws on
    /// every frame. The selection can differ from one frame to the next, because
    /// SwipeControl.currentValue is a static value that this class only reads.
    /// </summary>
    public virtual void Update()
    {
        // World 1 maps swipe positions 0 to 5 to CurrentLevel values 4 to 9. In all four worlds
        // the stored value equals 6 * curWorld + selected - 2. For example, world 3 at position 4
        // gives 18 + 4 - 2 = 20.
        if (curWorld == 1)
        {
            // The position is read once per frame into a local, so every test in this block sees
            // the same value. A position outside 0 to 5 matches nothing, and that frame changes no
            // scale, title or level.
            int selected = SwipeControl.currentValue;
            if (selected == 0)
            {
                // Mathf.PingPong(t, 1) climbs from 0 to 1 and back every 2 seconds, so x and y
                // swing between 12 and 13 while z stays at 1. At 1.5 s after Start, x and y are
                // 12.5. Only the selected object's scale is written here; the others keep whatever
                // scale they last had.
                transform.Find("ObjLevel1").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                // The world number is joined into the text, giving "Level 1-1" here. The shadow
                // label on the next line receives the same string.
                transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-1");
                transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-1");
                // Rewritten on every frame while position 0 is selected, so
                // SaveLoadScr.CurrentLevel follows the swipe position for as long as this screen
                // runs.
                SaveLoadScr.CurrentLevel = 4;
            }
            else
            {
                // Each else holds a single if, so positions are tested in order from 1 to 5 and at
                // most one branch runs.
                if (selected == 1)
                {
                    // Position 1 pulses ObjLevel2. Object numbers always run one ahead of the
                    // position value.
                    transform.Find("ObjLevel2").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                    transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-2");
                    transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-2");
                    // 6 * 1 + 1 - 2 = 5.
                    SaveLoadScr.CurrentLevel = 5;
                }
                else
                {
                    if (selected == 2)
                    {
                        transform.Find("ObjLevel3").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                        transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-3");
                        transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-3");
                        SaveLoadScr.CurrentLevel = 6;
                    }
                    else
                    {
                        if (selected == 3)
                        {
                            // Position 3 pulses ObjLevel4 and stores 7.
                            transform.Find("ObjLevel4").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                            transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-4");
                            transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-4");
                            SaveLoadScr.CurrentLevel = 7;
                        }
                        else
                        {
                            if (selected == 4)
                            {
                                transform.Find("ObjLevel5").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                                transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-5");
                                transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-5");
                                SaveLoadScr.CurrentLevel = 8;
                            }
                            else
                            {
                                if (selected == 5)
                                {
                                    // The sixth position is titled Boss instead of a number, as in
                                    // "Level 1-Boss", and stores 9, the last value in world 1's
                                    // range.
                                    transform.Find("ObjLevel6").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                                    transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-Boss");
                                    transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-Boss");
                                    SaveLoadScr.CurrentLevel = 9;
                                }
                            }
                        }
                    }
                }
            }
        }

        // This is a separate if rather than else-if. curWorld is never changed inside Update, so
        // at most one world block runs per frame. World 2 covers CurrentLevel 10 to 15.
        if (curWorld == 2)
        {
            // Same read of the shared swipe position as in the world 1 block. Out-of-range values
            // are again ignored.
            int selected = SwipeControl.currentValue;
            if (selected == 0)
            {
                transform.Find("ObjLevel1").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-1");
                transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-1");
                // 6 * 2 + 0 - 2 = 10, one past world 1's last value of 9, so the two ranges do not
                // overlap.
                SaveLoadScr.CurrentLevel = 10;
            }
            else
            {
                if (selected == 1)
                {
                    transform.Find("ObjLevel2").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                    // Gives "Level 2-2".
                    transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-2");
                    transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-2");
                    SaveLoadScr.CurrentLevel = 11;
                }
                else
                {
                    if (selected == 2)
                    {
                        transform.Find("ObjLevel3").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                        transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-3");
                        transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-3");
                        SaveLoadScr.CurrentLevel = 12;
                    }
                    else
                    {
                        if (selected == 3)
                        {
                            transform.Find("ObjLevel4").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                            transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-4");
                            transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-4");
                            // Position 3 in world 2: 12 + 3 - 2 = 13.
                            SaveLoadScr.CurrentLevel = 13;
                        }
                        else
                        {
                            if (selected == 4)
                            {
                                transform.Find("ObjLevel5").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                                transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-5");
                                transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-5");
                                SaveLoadScr.CurrentLevel = 14;
                            }
                            else
                            {
                                if (selected == 5)
                                {
                                    transform.Find("ObjLevel6").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                                    // The boss title reads "Level 2-Boss".
                                    transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-Boss");
                                    transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-Boss");
                                    // 15 ends world 2's range; world 3 picks up at 16.
                                    SaveLoadScr.CurrentLevel = 15;
                                }
                            }
                        }
                    }
                }
            }
        }

        // The world 3 block uses the same children and title pattern, with CurrentLevel 16 to 21.
        if (curWorld == 3)
        {
            int selected = SwipeControl.currentValue;
            if (selected == 0)
            {
                transform.Find("ObjLevel1").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-1");
                transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-1");
                // 6 * 3 + 0 - 2 = 16.
                SaveLoadScr.CurrentLevel = 16;
            }
            else
            {
                if (selected == 1)
                {
                    transform.Find("ObjLevel2").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                    transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-2");
                    transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-2");
                    SaveLoadScr.CurrentLevel = 17;
                }
                else
                {
                    if (selected == 2)
                    {
                        // Same pulse formula, so ObjLevel3 also swings between 12 and 13 on x and
                        // y.
                        transform.Find("ObjLevel3").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                        transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-3");
                        transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-3");
                        SaveLoadScr.CurrentLevel = 18;
                    }
                    else
                    {
                        if (selected == 3)
                        {
                            transform.Find("ObjLevel4").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                            transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-4");
                            transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-4");
                            // Position 3 in world 3 stores 19.
                            SaveLoadScr.CurrentLevel = 19;
                        }
                        else
                        {
                            if (selected == 4)
                            {
                                transform.Find("ObjLevel5").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                                transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-5");
                                transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-5");
                                SaveLoadScr.CurrentLevel = 20;
                            }
                            else
                            {
                                if (selected == 5)
                                {
                                    transform.Find("ObjLevel6").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                                    // The boss title reads "Level 3-Boss".
                                    transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-Boss");
                                    transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-Boss");
                                    // 21 ends world 3's range.
                                    SaveLoadScr.CurrentLevel = 21;
                                }
                            }
                        }
                    }
                }
            }
        }

        // The world 4 block stores 22 to 27, the highest values this class writes to
        // SaveLoadScr.CurrentLevel.
        if (curWorld == 4)
        {
            int selected = SwipeControl.currentValue;
            if (selected == 0)
            {
                transform.Find("ObjLevel1").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-1");
                transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-1");
                // 6 * 4 + 0 - 2 = 22.
                SaveLoadScr.CurrentLevel = 22;
            }
            else
            {
                if (selected == 1)
                {
                    transform.Find("ObjLevel2").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                    transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-2");
                    transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-2");
                    SaveLoadScr.CurrentLevel = 23;
                }
                else
                {
                    if (selected == 2)
                    {
                        transform.Find("ObjLevel3").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                        transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-3");
                        transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-3");
                        // Position 2 in world 4: 24 + 2 - 2 = 24.
                        SaveLoadScr.CurrentLevel = 24;
                    }
                    else
                    {
                        if (selected == 3)
                        {
                            transform.Find("ObjLevel4").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                            transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-4");
                            transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-4");
                            SaveLoadScr.CurrentLevel = 25;
                        }
                        else
                        {
                            if (selected == 4)
                            {
                                transform.Find("ObjLevel5").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                                transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-5");
                                transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-5");
                                // Position 4 stores 26.
                                SaveLoadScr.CurrentLevel = 26;
                            }
                            else
                            {
                                if (selected == 5)
                                {
                                    transform.Find("ObjLevel6").gameObject.transform.localScale = new Vector3(12 + Mathf.PingPong(Time.time - startTime, 1), 12 + Mathf.PingPong(Time.time - startTime, 1), 1);
                                    // The boss title reads "Level 4-Boss".
                                    transform.Find("LevelTitle").gameObject.guiText.text = ("Level " + curWorld + "-Boss");
                                    transform.Find("LevelShadow").gameObject.guiText.text = ("Level " + curWorld + "-Boss");
                                    // 27 is the final level value across all four worlds.
                                    SaveLoadScr.CurrentLevel = 27;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
