/*
 * Drives the player character's legacy Animation clips, footstep and jump audio, arrow shooting
 * and death from the CharacterController's velocity, read fresh every frame. Update picks a target
 * enemy, checks the two death conditions, then, while health lasts, handles the attack button and
 * picks jump, fly, swim, walk or idle animation from grounded state and horizontal speed. The
 * jumping flag links frames: the air check sets it on takeoff and the jumping branch clears it on
 * landing. Trigger callbacks apply trap damage and parent the player to moving platforms.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

	[System.Serializable]
public class AnimationController : MonoBehaviour
{
	public Animation animationTarget;
    public AudioClip WalkSnd;
    public AudioClip JumpSnd;
public Transform arrowPref;
public GameObject deadpref;
public GameObject poofpref;
public GameObject PowDownPrtcl;
private CharacterController character;
private Transform thisTransform;
private bool jumping;
/// <summary>
/// Upward speed along the player's up axis must exceed this before leaving the ground counts as a
/// jump.
/// </summary>
private float minUpwardSpeed=2;
private bool isDead;
private GameObject gremosobj;
private GameObject mainCam;
private GameObject shootPoint;
/// <summary>
/// Attack cooldown; an attack sets it to 4 and Update drains it at 2 per second, so shooting is
/// allowed again once it falls below 1, about 1.5 seconds later.
/// </summary>
private float shootDelay=0;
private bool hasfallen;
/// <summary>
/// Static, so every instance shares one value; Start resets it to false.
/// </summary>
[HideInInspector]
public static bool swimming;
private GameObject mytarget;
public virtual void Start(){
swimming=false;
character=GetComponent<CharacterController>();
thisTransform=transform;

	animationTarget["idle001"].wrapMode = WrapMode.Loop;
	animationTarget["jump001"].wrapMode = WrapMode.Once;
	animationTarget["jump001"].speed=0.8f;
	animationTarget["walk001"].speed=0.6f;

    animationTarget["swim001"].speed = 0.6f;

    mainCam=Camera.main.gameObject;
        // Start throws if no object named Gremos or no child named shootPoint exists; Gremos's
        // height is the fall-death line in Update.
        gremosobj=GameObject.Find("Gremos").gameObject;
        shootPoint = transform.Find("shootPoint").gameObject;

    }

    /// <summary>
    /// Spawns the dead prefab at the player's position half a second after the health death's poof
    /// effect.
    /// </summary>
    public virtual IEnumerator dieAim()
    {
        yield return new WaitForSeconds(0.5f); 
            Instantiate (deadpref,transform.position,Quaternion.identity);
    }

public virtual void Update(){
// Each frame, scans every Enemy-tagged object within 8 units; mytarget is cleared first so no
// stale target survives a frame.
GameObject[] allenemies=GameObject.FindGameObjectsWithTag("Enemy");
GameObject closestEnemy=null;
mytarget=null;
int dist=8;
Vector3 mypos=transform.position;

foreach (GameObject enem in allenemies){

Vector3 diff=(enem.transform.position - mypos);
float curDist = Vector3.Distance (transform.position, enem.transform.position);

if (curDist <dist){
// The cast truncates, so an enemy at 5.7 sets dist to 5 and a later one at 5.3 no longer counts as
// closer.
dist=(int) curDist;
closestEnemy=enem;
float EnemyAngle=Vector3.Angle(diff, transform.forward);
// Each nearer enemy overrides the previous pick, so a nearer enemy outside the 50-degree forward
// cone clears an earlier in-cone target.
if (EnemyAngle<50) mytarget=closestEnemy; else mytarget=null;
}
	}

// Falling below Gremos kills once; this check runs even while health remains and does not stop
// movement handling.
if (transform.position.y < gremosobj.transform.position.y && isDead==false){
isDead=true;
animationTarget.Play("die001");
Instantiate (deadpref,new Vector3(-990,990,0),Quaternion.identity);
}

// At zero health the whole movement and attack block is skipped every frame; isDead keeps the poof
// and death coroutine to a single spawn.
if(GameInit.PlayerHealth<1){
if(isDead==false){
isDead=true;
Instantiate (poofpref,transform.position,Quaternion.identity);
animationTarget.Play("die001");
StartCoroutine(dieAim());
}}
else{

if (shootDelay >0) shootDelay-=2 * Time.deltaTime;

Vector3 lookDir=mainCam.transform.forward;

Vector3 velocity=character.velocity;

Vector3 movement=velocity;
     movement.y=0;
     float speed=movement.magnitude;

             // Velocity projected on the player's up axis; the air check compares it with
             // minUpwardSpeed.
             float upwardsSpeed=Vector3.Dot(thisTransform.up, velocity);

    //basic attack1
    if(BtnAtk1.atck==1 && GameInit.CharPower>1 && shootDelay<1)
    {
        animationTarget.Play("bow001");
        // Setting 2 consumes the press so one press fires one arrow, and keeps the idle branch's
        // attack from firing again this frame.
        BtnAtk1.atck=2;
        shootDelay=4;
        Transform myarrow=null;
        if (mytarget==null){
        myarrow = Instantiate (arrowPref,shootPoint.transform.position, shootPoint.transform.rotation) as Transform;
           myarrow.rigidbody.AddForce(myarrow.transform.forward*700);
        }
        else
        {
           Vector3 totarget = mytarget.transform.position - transform.position;
           myarrow = Instantiate (arrowPref,shootPoint.transform.position, shootPoint.transform.rotation) as Transform;
        // Quaternion.Slerp clamps its factor to 1, so at 60 fps (100 × 0.0167 ≈ 1.67) the arrow
        // turns fully toward the target before the force is applied.
        myarrow.transform.rotation =Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(totarget),100*Time.deltaTime);
           myarrow.rigidbody.AddForce(myarrow.transform.forward*700);
        }
    }

    //air check
     if (!character.isGrounded&&upwardsSpeed>minUpwardSpeed&& jumping==false )
     {
                // Takeoff detaches the player from any moving platform and clears the z component
                // of the rotation quaternion before flagging the jump and playing the jump sound.
                transform.parent=null;
               
                Quaternion eulerRotation =transform.rotation;
                eulerRotation.z=0;
                transform.rotation=eulerRotation;
                jumping=true;
                audio.clip =  JumpSnd;
                if(!audio.isPlaying) audio.Play();
     }

     //jumping
       if (jumping){
       if(swimming){
        animationTarget.Play("swim001");
      }else
      if (character.isGrounded){
             // Landing ends the jump: idle if horizontal speed is exactly 0, otherwise walk.
             animationTarget.Stop("jump001");

             if (speed==0)
              animationTarget.Play("idle001");

             else
              animationTarget.Play("walk001");

             jumping=false;
           }
       else
            {
        if(!animationTarget.IsPlaying("bow001")){
        // The else below binds to the inner if: with power 0 or 2 a swimming player crossfades to
        // fly, otherwise jump plays; power 1 or 3 always flies.
        if(GameInit.CharPower==0||GameInit.CharPower==2)  
        if(swimming){
        animationTarget.CrossFade("fly001");
        }else
        animationTarget.Play("jump001");

        if(GameInit.CharPower==1||GameInit.CharPower==3)
        animationTarget.CrossFade("fly001");
        }
              }

        }
        else
        {
      //walking
                if (speed > 0)
                    {
                        if (swimming)
                        {
                            animationTarget.Play("swim001");
                        }
                        else
                        {
                            // Dot with the unnormalised horizontal velocity, so it scales with
                            // speed: forward at 12 gives 12.
                            float cosAngle = Vector3.Dot(thisTransform.forward, movement);
                            float forwTilt = 0;
  
                            if (character.isGrounded)
                            {
                                // With cosAngle 12: pitch 12/13 + 0.3 ≈ 1.22 and walk speed 0.3 +
                                // 12/10 = 1.5.
                                if (cosAngle>9 && !animationTarget.IsPlaying("bow001"))
                                {
                                    audio.pitch = Mathf.Abs(speed / 13f) + 0.3f;
   
                                    animationTarget["walk001"].speed = 0.3f + cosAngle / 10;
                                    animationTarget.Play("walk001");
                                }
                                else
                                {
                                    audio.pitch = Mathf.Abs(speed / 10f) + 1f;
                                    animationTarget["walk001"].speed = 0.3f + cosAngle / 10;
                                    animationTarget.Play("walk001");
                                }

                                audio.clip = WalkSnd;
                                if (!audio.isPlaying) audio.Play();
                            }
                            else
                            {
                                // Airborne without a detected jump, the jump clip is held at 80%
                                // so it does not finish.
                                if (!animationTarget.IsPlaying("jump001")) animationTarget.CrossFade("jump001");
                                else if (animationTarget["jump001"].normalizedTime > 0.8f) animationTarget["jump001"].normalizedTime = 0.8f;
                            }
                        }

                    }
     else
             {
         //idle
             if (character.isGrounded)
             {

           // The idle shot uses the smaller force 500 and no target aiming.
           if(BtnAtk1.atck==1 && GameInit.CharPower>1)
           {
        if(shootDelay<1){
        animationTarget.Play("bow001");
        BtnAtk1.atck=2;
        shootDelay=4;
        Transform myarrow=null;
        myarrow = Instantiate (arrowPref,shootPoint.transform.position, shootPoint.transform.rotation) as Transform;
           myarrow.rigidbody.AddForce(myarrow.transform.forward*500);
           }}
           else{
           if(audio.isPlaying) audio.Stop();
            animationTarget.CrossFade( "idle001");
            }
            }
          }
        }

        
}
}

/// <summary>
/// A trap hit costs one health and drops any power to 0 with a power-down effect.
/// </summary>
public virtual void OnTriggerEnter (Collider otherObj){

    if( otherObj.tag == "Trap" && GameInit.hurtdelay<1) {
       // The hurt delay of 20 blocks further trap damage until GameInit counts it below 1.
       GameInit.hurtdelay = 20;
        GameInit.PlayerHealth--;
       if(GameInit.CharPower>0){
       GameInit.CharPower = 0;
       Instantiate (PowDownPrtcl,transform.position ,Quaternion.identity);
       }
    }

        if(otherObj.tag == "movingPlatform")
       if(otherObj.transform.position.y < transform.position.y - 0.5f){
       transform.parent = otherObj.gameObject.transform;
       }
}

/// <summary>
/// Leaving a platform unparents the player and clears the z component of the rotation quaternion.
/// </summary>
public virtual void OnTriggerExit (Collider otherObj){
if(otherObj.tag == "movingPlatform"){

transform.parent=null;
Quaternion eulerRotation =transform.rotation;
eulerRotation.z=0;
transform.rotation=eulerRotation;

}
}

}
