/*
 * Runs a boss as a five-step loop in Update: face the player, walk up and attack, return to a safe
 * zone, spawn a minion, then wait until no enemies remain. Its health is the static enemyDamage,
 * lowered by stomps, explosions or OnDamage; at zero it awards score, stars and a one-time
 * achievement saved to PlayerPrefs, then destroys itself. Nothing happens until Start's coroutine
 * finds the player after 0.3 seconds. A downward raycast keeps the drop shadow on the ground.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

	[System.Serializable]
public class BossScr : MonoBehaviour
	{
		private GameObject player; 
		public float speed=6.0f;
		public float range=10.0f;
		int hitRange=5;
		public float rotationSpeed=5.0f;
		public bool canFly;
		[HideInInspector]
	
		public static int enemyDamage=3;
		public GameObject EnemyPref;
		public GameObject AttackPref;
		public GameObject BloodPrtcl;
		public GameObject DeadMan;
		public GameObject SafeZone;
		public GameObject EnemiesGate;
		private int action=0;
		/// <summary>
		/// Phase countdown drained at 2 per second: 10 gives about 4.5 seconds of facing, 4 about
		/// 1.5 seconds of attack.
		/// </summary>
		private float actime=10;
		private int srotation;
		private GameObject dropshadow;
		private float atkdelay=5;
		private GameObject objtoFollow;
		public Animation animationTarget;
		public virtual IEnumerator Start ()
	{
	enemyDamage=3;
	// Random.Range with ints excludes the maximum, so the start yaw is 0 to 349 degrees.
	srotation=Random.Range(0, 350);
	transform.Rotate (0,srotation,0);
	
	dropshadow=transform.Find("Shadow").gameObject;
	if(canFly==false){
	animationTarget["walk001"].speed=0.7f;
	animationTarget["hurt001"].speed=2;
	animationTarget["idle001"].speed=1.6f;
	}
	objtoFollow=SafeZone.gameObject;
	yield return new WaitForSeconds (0.3f);
	player = GameObject.FindGameObjectWithTag("Player");
	}

	public virtual void Update (){
	if(player){
	GameInit.bosslife=enemyDamage;
	// Destroy takes effect at the end of the frame, so the rest of this Update still runs once.
	if(enemyDamage<1){
	Instantiate(DeadMan ,transform.position,transform.rotation);
	Instantiate (BloodPrtcl,transform.position,Quaternion.identity);
	SaveLoadScr.Score+=5000;
	GameInit.STARS=3;
	if(SaveLoadScr.TrfA==0){
	GameInit.TrophyText="ACHIEVEMENT UNLOCKED!\nWORLD 1 CLEARED";
    GameInit.showTrophy=true;
	SaveLoadScr.TrfA=1;
	PlayerPrefs.SetInt("TrfA", SaveLoadScr.TrfA);
	}
	Destroy(gameObject);
	}
	// Distance and direction use the object followed at the end of the previous frame, before any
	// case switches it.
	float cDistance = Vector3.Distance (objtoFollow.transform.position, transform.position);
	Vector3 direction=objtoFollow.transform.position - transform.position;
   switch (action)
    {
        case 0:
   objtoFollow=player.gameObject;
   direction=objtoFollow.transform.position - transform.position;
   direction.Normalize();
		transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
		transform.eulerAngles=new Vector3(0,transform.eulerAngles.y,0);
actime-=2 * Time.deltaTime;
// Initially 10, so after about 4.5 seconds the boss starts approaching with a 4-second attack
// timer.
if (actime<1){
   objtoFollow=player.gameObject;
   action=1;
   actime=4; //attack tmima
   	}
        break;
        case 1:
	direction.Normalize();
	if (canFly==false) direction.y=0;
    	var tveloc =speed* Time.deltaTime;
	if (canFly==false) direction.y=0;
 		transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
		transform.eulerAngles=new Vector3(0,transform.eulerAngles.y,0);

		// Walks at speed units per second until within 3 units, then starts the delayed attack
		// spawn.
		if (cDistance >=3){
			transform.position=transform.position + direction * tveloc;
			animationTarget.CrossFade("idle001");
		}
		else{
			StartCoroutine(SpawnAttack());
			action=2;
		}
        break;
        case 2:
       //epithesi
        animationTarget.Play("atk001");   
actime-=2 * Time.deltaTime;
if(actime <1){
   objtoFollow=SafeZone.gameObject;
   action=3;
   actime=10;
   }
			
        break;
        case 3:
        //epistrofh sto safe zone
		direction.Normalize();
	if (canFly==false) direction.y=0;
    	var nveloc = speed * Time.deltaTime;
	if (canFly==false) direction.y=0;
		transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
		transform.eulerAngles=new Vector3(0,transform.eulerAngles.y,0);

		// Returns until within 4 units of the safe zone, then moves on to spawning.
		if (cDistance >4){
			transform.position=transform.position + direction * nveloc;
			animationTarget.CrossFade("idle001");
		}
		else{
			animationTarget.CrossFade("idle001");
			action=4;
		}
        break;
        case 4:
        //spawn minions
		direction=player.transform.position- transform.position;
   		direction.Normalize();
		transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
		transform.eulerAngles=new Vector3(0,transform.eulerAngles.y,0);
		// One minion is spawned at the gate, then the boss waits in step 5.
		Instantiate (EnemyPref,EnemiesGate.transform.position,Quaternion.identity);
		SpawnEnemies();		
	action=5;
        break;
        case 5:
      //perimene egrego
		if (GameInit.enemiesNum<1)
		action=0;
   objtoFollow=player.gameObject;
   direction=player.transform.position- transform.position;
   direction.Normalize();
		transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
		transform.eulerAngles=new Vector3(0,transform.eulerAngles.y,0);
    
        break;
     }

 	RaycastHit hit;
	hit = new RaycastHit();
	// Keeps the shadow 0.1 units above the ground hit found within 100 units below.
	if (Physics.Raycast (this.transform.position, -Vector3.up, out hit, 100)) {
	var heig = -hit.distance + 0.1f;
 	Vector3 dposit= dropshadow.transform.localPosition;
      dposit.y=heig;
      dropshadow.transform.localPosition=dposit;
	  }}
	}


    public virtual void SpawnEnemies()
    {


    }

	/// <summary>
	/// The attack prefab appears at the AttackSpot child 0.7 seconds after the boss reaches the
	/// player.
	/// </summary>
	public virtual IEnumerator SpawnAttack ()
		{
		yield return new WaitForSeconds (0.7f);
		Instantiate (AttackPref,transform.Find("AttackSpot").transform.position,transform.rotation);
		}


	public virtual void OnDamage (int damage)
	{
		enemyDamage -= damage;
	}

		public virtual void CheckPlayer ()
	{
            player = GameObject.FindGameObjectWithTag("Player");
	}

	public virtual void OnTriggerEnter(Collider otherObj)
	{
	   if(otherObj.tag == "Player") {
       // A stomp from more than 0.5 units above costs one health and disables the collider for 3
       // seconds; other contact costs one player health.
       if(otherObj.transform.position.y > transform.position.y + 0.5f){
		   enemyDamage-=1;
		   CameraRelativeControl.forcejump=5;
		   GetComponent<Collider>().enabled=false;
		   animationTarget.Play("hurt001");
			Instantiate (BloodPrtcl,new Vector3(transform.position.x,transform.position.y+2.3f,transform.position.z),Quaternion.identity);
		     StartCoroutine(showcollider());
		 }else
		 {GameInit.PlayerHealth-=1;
		 
		 }
		 }
		 
		 if(otherObj.tag == "ExplosionTag"){
		 // Sets health to -1, so the next Update runs the death path.
		 enemyDamage=-1;
		 }
		  if(otherObj.tag == "Attack"){
		  Destroy(otherObj.gameObject);
		 }
	}

	public virtual IEnumerator showcollider ()
	{
		yield return new WaitForSeconds (3);
	GetComponent<Collider>().enabled=true;
	}

}
