/*
 * Checks an ordinary enemy's life from idling to its dropped coin, and the damage rules between
 * enemies and the player. Enemy builds an enemy whose body prefab itself carries a coin prefab, so
 * one stomp can be traced from enemy to body to coin. Tests move the player, advance time and read
 * counters such as GameInit.enemiesNum, PlayerHealth and SaveLoadScr.Score.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
    /// <summary>
    /// The DeadMan prefab gets its own Rigidbody and EnemyDieScr with a Coin prefab, which the
    /// first test needs to see a coin appear.
    /// </summary>
    static GameObject Enemy(Vector3 position)
    {
        GameObject enemy = Make("Enemy", typeof(Animation), typeof(EnemyFollow));
        enemy.transform.position = position;
        Child(enemy, "Shadow");
        EnemyFollow follow = enemy.GetComponent<EnemyFollow>();
        follow.animationTarget = enemy.GetComponent<Animation>();
        GameObject deadMan = Prefab("DeadMan", typeof(Rigidbody), typeof(EnemyDieScr));
        deadMan.GetComponent<EnemyDieScr>().coinPref = Prefab("Coin");
        follow.DeadMan = deadMan;
        follow.BloodPrtcl = Prefab("Blood");
        follow.PowDownPrtcl = Prefab("PowDown");
        return enemy;
    }

    [Fact]
    public void AnEnemyIdlesChasesIsStompedAndDropsACoin()
    {
        GameObject enemy = Enemy(Vector3.zero);
        GameObject player = Player(new Vector3(0, 0, 15));
        // At distance 15 the enemy stays idle at z 0, yet it has already counted itself in
        // enemiesNum.
        Host.Run(1);
        Assert.Equal(1, GameInit.enemiesNum);
        Assert.Equal(0, enemy.transform.position.z);
        Assert.True(enemy.GetComponent<Animation>().IsPlaying("idle001"));

        // At distance 8 it walks toward the player: in 0.5 s z goes from 0 to about 3.
        player.transform.position = new Vector3(0, 0, 8);
        Host.Run(0.5f);
        Assert.Equal(3, enemy.transform.position.z, 1);
        Assert.True(enemy.GetComponent<Animation>().IsPlaying("walk001"));

        // Standing one unit above the enemy makes the touch a stomp, giving forcejump 5 at once
        // and, a frame later, 100 points, one smacked enemy and enemiesNum back to 0.
        player.transform.position = enemy.transform.position + new Vector3(0, 1, 0);
        Touch(enemy, player);
        Assert.Equal(5, CameraRelativeControl.forcejump);
        Host.Frame();
        Assert.False(enemy);
        Assert.Equal(0, GameInit.enemiesNum);
        Assert.Equal(100, SaveLoadScr.Score);
        Assert.Equal(1, SaveLoadScr.EnemiesSmacked);
        // One more frame lets the body appear; it is found by tag and starts squashed to half
        // height.
        Host.Frame();
        GameObject deadMan = GameObject.FindGameObjectWithTag("DeadMan");
        Assert.Equal(0.5f, deadMan.transform.localScale.y);
        Host.Run(0.5f);
        // The body rises above y 1 and is gone 1.6 s after it appeared, leaving one coin.
        Assert.True(deadMan.transform.position.y > 1);
        Host.Run(1.1f);
        Assert.False(deadMan);
        Assert.Equal(1, Count("Coin"));
    }

    [Fact]
    public void AHurtPlayerIsSafeFromASecondEnemyForAboutTwoSeconds()
    {
        // The first hit costs both a health point, 2 to 1, and the power, 1 to 0, and spawns the
        // PowDown effect.
        GameInit.CharPower = 1;
        Make("GameInit", typeof(GameInit));
        GameObject first = Enemy(Vector3.zero), second = Enemy(new Vector3(2, 0, 0));
        GameObject player = Player(new Vector3(1, 0, 0));
        Host.Frame();
        Assert.Equal(2, GameInit.PlayerHealth);
        Touch(first, player);
        Assert.Equal(1, GameInit.PlayerHealth);
        Assert.Equal(0, GameInit.CharPower);
        Assert.Equal(1, Count("PowDown"));
        // Touches at 0 s and 1.8 s after the hit do nothing; one at 2.0 s takes the last point, so
        // the safe time ends between 1.8 and 2 s.
        Touch(second, player);
        Assert.Equal(1, GameInit.PlayerHealth);
        Host.Run(1.8f);
        Touch(second, player);
        Assert.Equal(1, GameInit.PlayerHealth);
        Host.Run(0.2f);
        Touch(second, player);
        Assert.Equal(0, GameInit.PlayerHealth);
    }

    [Fact]
    public void SpikedEnemiesHurtAStompAndAShotKillsThem()
    {
        // With HasSpikes a stomp from above hurts instead, taking health to 0, while an
        // Attack-tagged collider kills the enemy and is itself destroyed.
        GameObject enemy = Enemy(Vector3.zero);
        enemy.GetComponent<EnemyFollow>().HasSpikes = true;
        GameObject player = Player(new Vector3(0, 1, 0));
        Host.Run(0.6f);
        Touch(enemy, player);
        Assert.Equal(0, GameInit.PlayerHealth);
        GameObject arrow = Make("Arrow", typeof(Collider));
        arrow.tag = "Attack";
        Touch(enemy, arrow);
        Host.Frame();
        Assert.False(arrow);
        Assert.False(enemy);
    }

    [Fact]
    public void ALostLifeReloadsTheLevelAndTheLastOneEndsTheGame()
    {
        // With one life and 40 coins the angel rises to about y 1 in a second, then by 3.1 s loads
        // LevelLoader, spending the life and clearing the coins.
        SaveLoadScr.Lives = 1;
        GameInit.COINS = 40;
        GameObject angel = Make("DeadAngel", typeof(DeadAngelScr));
        angel.GetComponent<DeadAngelScr>().tmpleaderboards = Prefab("Scores");
        Host.Run(1);
        Assert.Equal(1, angel.transform.position.y, 1);
        Assert.Equal(0, Count("Scores"));
        Host.Run(2.1f);
        Assert.Equal("LevelLoader", Application.loadedLevelName);
        Assert.Equal(0, SaveLoadScr.Lives);
        Assert.Equal(0, GameInit.COINS);

        // With no lives left, a new angel shows the score prefab on its first frame and 3.1 s
        // later loads MenuGameOver, resetting lives to 3 and score to 0.
        SaveLoadScr.Score = 900;
        Make("DeadAngel", typeof(DeadAngelScr)).GetComponent<DeadAngelScr>().tmpleaderboards = Prefab("Scores");
        Host.Frame();
        Assert.Equal(1, Count("Scores"));
        Host.Run(3.1f);
        Assert.Equal("MenuGameOver", Application.loadedLevelName);
        Assert.Equal(3, SaveLoadScr.Lives);
        Assert.Equal(0, SaveLoadScr.Score);
    }
}
