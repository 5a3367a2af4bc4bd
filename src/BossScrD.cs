/*
 * Runs a boss fight from two static counters that advance side by side each frame once the player
 * is found. `action` sweeps the boss left and right along x while it holds an attack pose. It then
 * lifts a separate BossTarget object, drops it at the player's x and z, waits, and returns it
 * before looping. `doaction` shakes and then drops GroundsA or GroundsB when set to 1 or 5.
 * enemyDamage holds the boss's remaining health; below 1 the boss spawns death effects, adds score
 * and stars, saves progress and destroys itself.
 */
using UnityEngine;
using System.Collections;


public class BossScrD : MonoBehaviour
{
    /// <summary>
    /// Found by tag 0.3 s after Start. Until then Update does nothing at all, not even the death
    /// check.
    /// </summary>
    private GameObject player;

    public float speed = 6.0f;

    public float range = 10f;

    private int hitRange = 10;

    public float rotationSpeed = 5f;

    public GameObject EnemyPref;
   
    public GameObject AttackPref;

    public GameObject BloodPrtcl;

    public GameObject DeadMan;
    
    public GameObject GroundsA, GroundsB;
    
    /// <summary>
    /// Current step of the movement cycle, 0 to 8. It is static, so it keeps its value across scene
    /// loads, and Start sets it back to 0.
    /// </summary>
    [System.NonSerialized]
    public static int action;
    
    /// <summary>
    /// Boss health, set to 3 on each Start. OnDamage subtracts from it, and Update copies it into
    /// GameInit.bosslife every frame.
    /// </summary>
    [System.NonSerialized] 
    public static int enemyDamage = 3;

    private float actime = 10;

    /// <summary>
    /// Makes the attack object and sound start only once per rightward sweep; it is cleared when
    /// the sweep back to x -4 ends.
    /// </summary>
    private bool atking;

    private GameObject objtoFollow;

    private float shootPow;
    public Animation animationTarget;
    public GameObject BossTarget;
    
    /// <summary>
    /// Ground sequence: 1 or 5 starts GroundsA or GroundsB, 2 and 6 shake for 3 s, 3 and 7 fall,
    /// and 4 and 8 are final. Nothing in this class sets 1 or 5.
    /// </summary>
    [System.NonSerialized]
    public static int doaction;
    
    /// <summary>
    /// World y below which GroundsA counts as fallen, 40 units under its start; posbB does the same
    /// for GroundsB. startpos and startposb hold the start positions the shake jitters around.
    /// </summary>
    private float posB;
    private Vector3 startpos;
    private float posbB;
    private Vector3 startposb;

    
    IEnumerator Start()
    {
        // These statics are reset here because they would otherwise carry over from a previous
        // fight.
        action = 0;
        doaction = 0;
        enemyDamage = 3;



        // Speeds below 1 slow the walk, idle and first attack clips.
        animationTarget["walk001"].speed = 0.7f;
        animationTarget["idle001"].speed = 0.5f;

        animationTarget["atk001"].speed = 0.7f;

        animationTarget.Play("idle001");
        
        // For example, GroundsA starting at y 5 gives posB -35.
        posB = GroundsA.transform.position.y - 40;
        startpos = GroundsA.transform.position;
        
        posbB = GroundsB.transform.position.y - 40;
        startposb = GroundsB.transform.position;

        
        yield return new WaitForSeconds(0.3f);
        player = GameObject.FindGameObjectWithTag("Player");
        

    }

    void Update()
    {
        if (player)
        {

            GameInit.bosslife = enemyDamage;

            // Each entry value is bumped one step before its coroutine starts, so the coroutine
            // runs once. After 3 s, StartFall sets 3.
            if (doaction == 1)
            {
                doaction = 2;
                StartCoroutine(StartFall());
            }

            if (doaction == 5)
            {
                doaction = 6;
                StartCoroutine(StartFallb());
            }


            // Each frame, x is set to the start x plus a fresh random offset in -0.2 to 0.4. The
            // object jitters around its start instead of drifting, leaning to the right on
            // average.
            if (doaction == 2)
            {
                Vector3 tempPos = GroundsA.transform.localPosition;
                tempPos.x = startpos.x + Random.Range(-0.2f, 0.4f);
                GroundsA.transform.localPosition = tempPos;
            }


            // Translate moves in the object's local space at 20 units per second, so a 40-unit
            // drop takes about 2 s.
            if (doaction == 3)
                GroundsA.transform.Translate(Vector3.down * Time.deltaTime * 20);

            // Checked after the move in the same frame; value 4 stops the fall.
            if (GroundsA.transform.position.y < posB && doaction == 3)
                doaction = 4;


            if (doaction == 6)
            {
                Vector3 tempPos = GroundsB.transform.localPosition;
                tempPos.x = startposb.x + Random.Range(-0.2f, 0.4f);
                GroundsB.transform.localPosition = tempPos;
            }


            if (doaction == 7)
                GroundsB.transform.Translate(Vector3.down * Time.deltaTime * 20);

            if (GroundsB.transform.position.y < posbB && doaction == 7)
                doaction = 8;

            
            
            
            
            
            
            
            
            //DEAD ON DAMAGE // 
            if (enemyDamage < 1)
            {
                // Reached when health is 0 or below. Destroy takes effect at the end of the frame,
                // so the switch below still runs this frame.
                Instantiate(DeadMan, transform.position, transform.rotation);
                Instantiate(BloodPrtcl, transform.position, Quaternion.identity);
                SaveLoadScr.Score += 5000;
                GameInit.STARS = 3;
                // The world's best star count is written to PlayerPrefs only when the new count is
                // higher.
                if (GameInit.STARS > SaveLoadScr.WdLfStr)
                {
                    SaveLoadScr.WdLfStr = GameInit.STARS;
                    PlayerPrefs.SetInt("WdLfStr", SaveLoadScr.WdLfStr);
                }

                // TrfD 0 means the trophy has not been given yet. Setting it to 1 and saving it
                // makes the message appear only once.
                if (SaveLoadScr.TrfD == 0)
                {
                    GameInit.TrophyText = "ACHIEVEMENT UNLOCKED!\nWORLD 4 CLEARED";
                    GameInit.showTrophy = true;
                    SaveLoadScr.TrfD = 1;
                    PlayerPrefs.SetInt("TrfD", SaveLoadScr.TrfD);
                }


                Destroy(gameObject);
            }

            switch (action)
            {
                // Step 0: walk left at 2 units/s until x reaches -4.5, then start the attack clip.
                case 0:
                    if (transform.position.x > -4.5)
                    {
                        Vector3 tempPos = transform.position;
                        tempPos.x = transform.position.x - 2 * Time.deltaTime;
                        transform.position = tempPos;
                    }
                    else
                    {
                        animationTarget.Play("atk001");
                        action = 1;

                    }

                    break;

                // Step 1: sweep right at 2.5 units/s to x 4. Once the attack clip passes 90%, it
                // is held at 0.9 each frame to freeze the pose. The first time, the attack object
                // is switched on and the sound plays.
                case 1:
                    if (transform.position.x < 4)
                    {
                        Vector3 tempPos = transform.position;
                        tempPos.x = transform.position.x + 2.5f * Time.deltaTime;
                        transform.position = tempPos;

                        if (animationTarget["atk001"].normalizedTime > 0.9f)
                        {
                            animationTarget["atk001"].normalizedTime = 0.9f;
                            if (!atking)
                            {
                                atking = true;
                                AttackPref.SetActive(true);
                                audio.Play();
                            }
                        }
                    }
                    else
                    {
                        action = 2;
                    }

                    break;
                // Step 2: sweep back left to x -4 with the pose still held. At the end, the attack
                // object and sound are switched off and the clip fades to idle.
                case 2:
                    if (transform.position.x > -4)
                    {
                        Vector3 tempPos = transform.position;
                        tempPos.x = transform.position.x - 2.5f * Time.deltaTime;
                        transform.position = tempPos;

                        if (animationTarget["atk001"].normalizedTime > 0.9f)
                            animationTarget["atk001"].normalizedTime = 0.9f;
                    }
                    else
                    {
                        atking = false;
                        AttackPref.SetActive(false);
                        audio.Stop();
                        action = 3;
                        animationTarget.CrossFade("idle001");
                    }

                    break;


                // Step 3: walk right to x 0 at 2 units/s.
                case 3:
                    if (transform.position.x < 0)
                    {
                        Vector3 tempPos = transform.position;
                        tempPos.x = transform.position.x + 2 * Time.deltaTime;
                        transform.position = tempPos;
                    }
                    else
                        action = 4;
                    break;

                // Step 4: raise BossTarget at 20 units/s to y 20, then move it above the player's
                // x and z.
                case 4:
                    if (BossTarget.transform.position.y < 20)
                    {
                        Vector3 tempPos = BossTarget.transform.position;
                        tempPos.y = BossTarget.transform.position.y + 20 * Time.deltaTime;
                        BossTarget.transform.position = tempPos;
                    }
                    else
                    {
                        animationTarget.Play("atkb001");
                        Vector3 tempPos = BossTarget.transform.position;
                        tempPos.x = player.transform.position.x;
                        tempPos.z = player.transform.position.z;
                        BossTarget.transform.position = tempPos;
                        action = 5;
                    }

                    break;

                // Step 5: lower it until y is 2.4 or less, snap y to 3, and start the 5 s timer in
                // failedHit.
                case 5:
                    if (BossTarget.transform.position.y > 2.4)
                    {
                        Vector3 tempPos = BossTarget.transform.position;
                        tempPos.y = BossTarget.transform.position.y - 20 * Time.deltaTime;
                        BossTarget.transform.position = tempPos;
                    }
                    else
                    {
                        animationTarget.Play("atkb001");
                        Vector3 tempPos = BossTarget.transform.position;
                        tempPos.y = 3;
                        BossTarget.transform.position = tempPos;
                        StartCoroutine(failedHit());
                        action = 6;
                    }

                    break;

                // Step 6: waits here until failedHit moves the cycle to 7.
                case 6:

                    break;

                // Step 7: raise BossTarget to y 20 again, then move it to x 0, z 10.
                case 7:
                    if (BossTarget.transform.position.y < 20)
                    {
                        Vector3 tempPos = BossTarget.transform.position;
                        tempPos.y = BossTarget.transform.position.y + 20 * Time.deltaTime;
                        BossTarget.transform.position = tempPos;
                    }
                    else
                    {
                        animationTarget.Play("idle001");
                        Vector3 tempPos = BossTarget.transform.position;
                        tempPos.x = 0;
                        tempPos.z = 10;
                        BossTarget.transform.position = tempPos;


                        action = 8;
                    }

                    break;
                // Step 8: lower it until y is 1.4 or less, then set y to 3 and start again at step
                // 0. This step stops lower than step 5, which stops at 2.4.
                case 8:


                    if (BossTarget.transform.position.y > 1.4)
                    {
                        Vector3 tempPos = BossTarget.transform.position;
                        tempPos.y = BossTarget.transform.position.y - 20 * Time.deltaTime;
                        BossTarget.transform.position = tempPos;
                    }
                    else
                    {
                        Vector3 tempPos = BossTarget.transform.position;
                        tempPos.y = 3;
                        BossTarget.transform.position = tempPos;

                        action = 0;
                    }


                    break;
            }
        }
    }


    void SpawnEnemies()
    {
    }

    /// <summary>
    /// Health can go negative here; the death check is done in Update.
    /// </summary>
    public void OnDamage(int damage)
    {
   
        enemyDamage -= damage;
    }


    void CheckPlayer()
    {
        player = GameObject.FindGameObjectWithTag("Player");
    }


    /// <summary>
    /// Any object tagged Attack that enters this trigger is destroyed.
    /// </summary>
    void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Attack")
            Destroy(otherObj.gameObject);
    }

    /// <summary>
    /// Moves to step 7 only if action is still 6 after 5 s, so a change made during the wait is not
    /// overwritten.
    /// </summary>
    IEnumerator failedHit()
    {
        yield return new WaitForSeconds(5);

        if (action == 6)
            action = 7;
    }

    IEnumerator showcollider()
    {
        yield return new WaitForSeconds(3);
        collider.enabled = true;
    }

    /// <summary>
    /// The 3 s wait is the shake time before GroundsA falls; StartFallb does the same for GroundsB.
    /// </summary>
    IEnumerator StartFall()
    {
        yield return new WaitForSeconds(3);
        doaction = 3;
    }

    IEnumerator StartFallb()
    {
        yield return new WaitForSeconds(3);
        doaction = 7;
    }
}
