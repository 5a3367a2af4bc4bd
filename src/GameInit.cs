/*
 * Keeps game state in static fields that other scripts read and write: health, power, coins,
 * stars, boss life, coin pitch, hurt delay and the trophy request. Start resets the per-level
 * values and picks starting health from CharPower. Update turns a trophy request into a banner and
 * counts down the hurt delay.
 */
using System;
using UnityEngine;
[Serializable]
public class GameInit : MonoBehaviour
{
    /// <summary>
    /// Static and NonSerialized, so these values are shared by every instance, last across scene
    /// loads and are not stored with the scene.
    /// </summary>
    [NonSerialized]
    public static int PlayerHealth = 1;
    [NonSerialized]
    public static int CharPower;
    [NonSerialized]
    public static int COINS = 0;
    [NonSerialized]
    public static int bosslife = 3;
    [NonSerialized]
    public static float coinpitch = 0;
    [NonSerialized]
    public static int enemiesNum;
    public UnityEngine.GameObject HudTrophyPref;
    [NonSerialized]
    public static int STARS = 0;
    [NonSerialized]
    public static float hurtdelay = 0;
    [NonSerialized]
    public static bool showTrophy;
    [NonSerialized]
    public static string TrophyText = " ";
    public virtual void Start()
    {
        // CharPower and COINS are not reset here, so they carry from one level to the next.
        GameInit.enemiesNum = 0;
        GameInit.STARS = 0;
        GameInit.bosslife = 3;
        GameInit.coinpitch = 0;
        GameInit.hurtdelay = 0;
        GameInit.TrophyText = " ";
        // Any power from an item gives a second hit point, so the player starts the level with 2
        // health instead of 1.
        if (GameInit.CharPower > 0) {
            GameInit.PlayerHealth = 2;
        }
        else {
            GameInit.PlayerHealth = 1;
        }
    }
    public virtual void Update()
    {
        // Shows the trophy banner that a boss asked for, once per request.
        if (GameInit.showTrophy) {
            GameInit.showTrophy = false;
            UnityEngine.Object.Instantiate(this.HudTrophyPref, new UnityEngine.Vector3(0.5f, 0.1f, 160), UnityEngine.Quaternion.identity);
        }
        // The hurt delay runs out at 10 a second, so a hurt player is safe for about two seconds.
        if (GameInit.hurtdelay > 0) {
            GameInit.hurtdelay = GameInit.hurtdelay - 10 * UnityEngine.Time.deltaTime;
            if (GameInit.hurtdelay < 0) {
                // Clamps the last frame's overshoot to exactly zero.
                GameInit.hurtdelay = 0;
            }
        }
    }
    public virtual void Main()
    {
    }
}
