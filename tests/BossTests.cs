/*
 * Drives each boss component through a built scene and checks the game-wide statics and saved
 * prefs it leaves behind. Boss<T> builds a shared setup: a GameInit with a banner prefab, a gate
 * with a child, the player and the boss with its children. It then fills the boss's public fields
 * by name through reflection. Tests advance simulated time with Host.Run and use Touch for
 * contact, reading results from statics such as GameInit.bosslife and SaveLoadScr.Score. The last
 * boss is built by hand because it takes other fields.
 */
using UnityEngine;
using Xunit;

public class BossTests : SceneTest
{
    /// <summary>
    /// Assigned by Boss&lt;T&gt;, so a test reads it only after calling Boss&lt;T&gt;; the last
    /// test assigns it itself.
    /// </summary>
    GameObject player;

    GameObject Boss<T>(Vector3 position) where T : MonoBehaviour
    {
        Make("GameInit", typeof(GameInit)).GetComponent<GameInit>().HudTrophyPref = Banner();
        Child(Make("BossGate", typeof(BossGateScr)), "gate");
        player = Player(new Vector3(0, 3, 0));
        GameObject boss = Make("Boss", typeof(Collider), typeof(Animation), typeof(AudioSource), typeof(T));
        boss.transform.position = position;
        Child(boss, "Shadow");
        Child(boss, "AttackSpot");
        // GetField returns null for a public field the boss type lacks, and ?. then skips the
        // assignment, so this one list serves every boss type.
        foreach ((string field, object value) in new (string, object)[]
        {
            ("animationTarget", boss.GetComponent<Animation>()), ("SafeZone", Make("SafeZone")),
            ("EnemiesGate", Make("EnemiesGate")), ("DeadMan", Prefab("DeadMan")), ("BloodPrtcl", Prefab("Blood")),
            ("EnemyPref", Prefab("Minion")), ("AttackPref", Prefab("Attack", typeof(Rigidbody)))
        })
            typeof(T).GetField(field)?.SetValue(boss.GetComponent<T>(), value);
        // Moves the safe zone made in the list above onto the boss's own position.
        GameObject.Find("SafeZone").transform.position = position;
        // Lets the scene run 0.4 s of simulated time before the test acts.
        Host.Run(0.4f);
        return boss;
    }

    /// <summary>
    /// One stomp is a touch followed by 3.1 s of simulated time before the test's next step.
    /// </summary>
    void Stomp(GameObject boss)
    {
        Touch(boss, player);
        Host.Run(3.1f);
    }

    [Fact]
    public void ABossStompedThreeTimesOpensTheGateAndBringsItsTrophyBanner()
    {
        // Each stomp lowers GameInit.bosslife by one, to 2 after the first; the third touch, run
        // for only 0.1 s, already destroys the boss.
        GameObject boss = Boss<BossScr>(new Vector3(0, 0, 20));
        GameObject gate = GameObject.Find("BossGate").transform.Find("gate").gameObject;
        Stomp(boss);
        Assert.Equal(2, GameInit.bosslife);
        Assert.Equal(1, Count("Blood"));
        Assert.False(gate.activeSelf);
        Stomp(boss);
        Touch(boss, player);
        Host.Run(0.1f);
        // Unity's bool conversion of a GameObject is false once it is destroyed, so this asserts
        // the boss is gone.
        Assert.False(boss);
        Assert.True(gate.activeSelf);
        Assert.Equal(1, Count("DeadMan"));
        Assert.Equal(5000, SaveLoadScr.Score);
        Assert.Equal(3, GameInit.STARS);
        // The trophy flag is read back from PlayerPrefs, so the win must be saved and not just
        // held in a static.
        Assert.Equal(1, PlayerPrefs.GetInt("TrfA"));
        Assert.Equal("ACHIEVEMENT UNLOCKED!\nWORLD 1 CLEARED", BannerText());
    }

    [Fact]
    public void ABossBeatenAgainBringsNoBannerAndATouchFromBelowHurts()
    {
        // With this trophy flag already set, beating the boss at the end must spawn no banner.
        SaveLoadScr.TrfB = 1;
        GameObject boss = Boss<BossScrB>(new Vector3(0, 0, 20));
        // Moving the player down from y 3 to y 0 beside the boss turns the touch into a hurt
        // instead of a stomp, taking health to 0.
        player.transform.position = new Vector3(0, 0, 19);
        Touch(boss, player);
        Assert.Equal(0, GameInit.PlayerHealth);
        // A collider tagged ExplosionTag kills this boss with a single touch.
        Make("Blast", typeof(Collider)).tag = "ExplosionTag";
        Touch(boss, GameObject.Find("Blast"));
        Host.Run(0.1f);
        Assert.False(boss);
        Assert.Equal(0, Count("Banner"));
    }

    [Fact]
    public void TheFirstBossChasesAttacksAndSendsAMinionAtItsGate()
    {
        GameObject boss = Boss<BossScr>(new Vector3(0, 0, 10));
        // The boss starts 10 away on z; after 4.5 s it has made no attack, and by 6.5 s it has
        // closed to under 4 and made exactly one.
        player.transform.position = new Vector3(0, 1, 0);
        GameObject.Find("EnemiesGate").transform.position = new Vector3(5, 0, 5);
        // With enemiesNum at 1 and the gate at x 5, one minion appears at the gate's x, and 5 s
        // later there is still only one.
        GameInit.enemiesNum = 1;
        Host.Run(4.5f);
        Assert.Equal(0, Count("Attack"));
        Host.Run(2);
        Assert.True(boss.transform.position.z < 4);
        Assert.Equal(1, Count("Attack"));
        Host.Run(5);
        Assert.Equal(1, Count("Minion"));
        Assert.Equal(5, GameObject.FindGameObjectWithTag("Minion").transform.position.x);
        Host.Run(5);
        Assert.Equal(1, Count("Minion"));
    }

    [Fact]
    public void TheSecondBossHidesWhenStompedThenDropsAttacksOnThePlayer()
    {
        // Fixing the seed makes the hiding spot and the attack drops repeat on every run.
        Random.seed = 1;
        GameObject boss = Boss<BossScrB>(new Vector3(0, 0, 20));
        Touch(boss, player);
        Host.Run(1.1f);
        Assert.True(boss.transform.position.y <= -3);
        Assert.NotEqual(20, boss.transform.position.z);
        Host.Run(2);
        GameObject attack = GameObject.FindGameObjectWithTag("Attack");
        // The first drop falls over the player's x of 0 and starts higher than y 10.
        Assert.Equal(0, attack.transform.position.x, 1);
        Assert.True(attack.transform.position.y > 10);
        Host.Run(0.5f);
        // Six attacks follow the first stomp and six more the second, so twelve exist in all.
        Assert.Equal(6, Count("Attack"));

        Touch(boss, player);
        Host.Run(3.6f);
        Assert.Equal(12, Count("Attack"));
    }

    [Fact]
    public void TheThirdBossShootsFasterTheFartherThePlayerIs()
    {
        GameObject boss = Boss<BossScrC>(new Vector3(0, 0, 20));
        Host.Run(7);
        GameObject shot = GameObject.FindGameObjectWithTag("Attack");
        // The shot's speed along -z must exceed the boss-to-player distance, so a farther player
        // meets a faster shot.
        float distance = Vector3.Distance(boss.transform.position, player.transform.position);
        Assert.True(shot.rigidbody.velocity.z < -distance);
    }

    [Fact]
    public void TheLastBossLosesAFloorToEachStompAndSavesThreeStars()
    {
        // This boss takes floors, a target and a separate weak spot with a hitcollider child
        // instead of the fields Boss<T> fills, so it is assembled here.
        GameObject boss = Make("BossD", typeof(Animation), typeof(AudioSource), typeof(BossScrD));
        BossScrD script = boss.GetComponent<BossScrD>();
        script.animationTarget = boss.GetComponent<Animation>();
        script.GroundsA = Make("GroundsA");
        script.GroundsB = Make("GroundsB");
        script.AttackPref = Make("Swing");
        script.BossTarget = Make("Target");
        script.DeadMan = Prefab("DeadMan");
        script.BloodPrtcl = Prefab("Blood");
        GameObject weakSpot = Make("WeakSpot", typeof(Collider), typeof(BossDebolColl));
        Child(weakSpot, "hitcollider", typeof(Collider));
        weakSpot.GetComponent<BossDebolColl>().BloodPrtcl = Prefab("Blood");
        player = Player(new Vector3(0, 3, 0));
        Host.Run(0.4f);

        // A stomp on the weak spot turns its collider off; 5.5 s later GroundsA has sunk below
        // -40, GroundsB is still at 0 and the collider is on again.
        Touch(weakSpot, player);
        Assert.False(weakSpot.GetComponent<Collider>().enabled);
        Host.Run(5.5f);
        Assert.True(script.GroundsA.transform.position.y < -40);
        Assert.Equal(0, script.GroundsB.transform.position.y);
        Assert.True(weakSpot.GetComponent<Collider>().enabled);
        Touch(weakSpot, player);
        Host.Run(5.5f);
        Assert.True(script.GroundsB.transform.position.y < -40);
        Touch(weakSpot, player);
        Host.Run(0.1f);
        Assert.False(boss);
        // After the third stomp both the star count and the trophy flag are read back from
        // PlayerPrefs.
        Assert.Equal(3, PlayerPrefs.GetInt("WdLfStr"));
        Assert.Equal(1, PlayerPrefs.GetInt("TrfD"));
    }
}
