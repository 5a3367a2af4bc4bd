/*
 * Runs a boss that chases the player and fires three aimed shots. It then walks back to SafeZone,
 * releases one EnemyPref through EnemiesGate, and waits until GameInit.enemiesNum drops below 1
 * before starting again. Update steps through the action states, and each state refills actime as
 * the countdown for the next one. Update stores the current distance to the target in shootPow,
 * which SpawnAttack reads when launching, so shots are faster from farther away. Life is the
 * static enemyDamage: Start resets it to 3, Update copies it to GameInit.bosslife, and stomps,
 * explosions and OnDamage lower it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BossScrC : MonoBehaviour
{
	/// <summary>
	/// Boss life, static and so shared across instances. Once it is below 1, Update runs the death
	/// branch.
	/// </summary>
	public static int enemyDamage = 3;
	private GameObject player;
	public float speed=6;
	public float range=10;
	private int hitRange=10;
	public float rotationSpeed=5;
	public bool canFly;
	public GameObject EnemyPref;
	public GameObject AttackPref;
	public GameObject BloodPrtcl;
	public GameObject DeadMan;
	public GameObject SafeZone;
	public GameObject EnemiesGate;
	private int action=0;
	private float actime=10;
	private int srotation=0;
	private GameObject dropshadow;
	private float atkdelay=5;
	private GameObject objtoFollow;
	/// <summary>
	/// Distance from the boss to objtoFollow, refreshed every frame and added to the launch speed
	/// of shots.
	/// </summary>
	private float shootPow;
	public Animation animationTarget;//animation object at the animated model
	
	/// <summary>
	/// The player lookup waits 0.3 seconds, so Update skips everything until player is found.
	/// </summary>
	IEnumerator Start()
	{
		enemyDamage=3;
		srotation=Random.Range(0,350);
		transform.Rotate(0,srotation,0);
		dropshadow=transform.Find("Shadow").gameObject;
		if (!canFly){
			animationTarget["walk001"].speed=0.7f;
			animationTarget["hurt001"].speed=1;
			animationTarget["idle001"].speed=0.5f;
		}
		objtoFollow=SafeZone.gameObject;
		yield return new WaitForSeconds(0.3f);
		player = GameObject.FindGameObjectWithTag("Player");
	}
	void Update() {
			if (player){
			GameInit.bosslife=enemyDamage;
			if (enemyDamage<1) {
				Instantiate(DeadMan, transform.position, transform.rotation);
				Instantiate(BloodPrtcl, transform.position, Quaternion.identity);
				SaveLoadScr.Score+=5000;
				GameInit.STARS=3;
				// The flag is saved to PlayerPrefs, so the trophy message shows only the first
				// time.
				if (SaveLoadScr.TrfC==0) {
					GameInit.TrophyText="ACHIEVEMENT UNLOCKED!\nWORLD 3 CLEARED";
					GameInit.showTrophy=true;
					SaveLoadScr.TrfC=1;
								PlayerPrefs.SetInt("TrfC", SaveLoadScr.TrfC);

				}
				Destroy(gameObject);
			}
								float distance = Vector3.Distance (objtoFollow.transform.position, transform.position);
								Vector3 direction = objtoFollow.transform.position - transform.position;
							// During the attack states objtoFollow is the player, so this holds
							// the player's distance.
							shootPow=distance;
								switch (action){
								//Follow
								case 0:
								// Switches the target back to the player after the SafeZone trip.
								objtoFollow = player.gameObject;
								direction = objtoFollow.transform.position - transform.position;
								direction.Normalize();
								transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
									// actime falls by 2 per second: from 10 this state lasts 4.5
									// seconds, and state 1 then gets 4.
									actime-=2*Time.deltaTime;
									if (actime<1){objtoFollow = player.gameObject;action=1;actime=4;}
								break;
								//Move
								case 1:


								direction.Normalize();
							  if (!canFly) direction.y=0;var moveamount = speed * Time.deltaTime;
								if (!canFly) direction.y=0;
								transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
								
								// Walks on the ground plane until within 8 units of the player,
								// then fires the first shot and stops moving.
								if (distance>=8){transform.position = transform.position + direction * moveamount;
												animationTarget.CrossFade("walk001");}
												else{
													StartCoroutine(SpawnAttack());
													animationTarget.Play("atk001");
													action=2;
												}
								break;
								case 2:
									actime-=2*Time.deltaTime;
									// actime drops from 4 to below 1 after 1.5 seconds and fires
									// the second shot. States 3 and 4 start at 6, so each of them
									// lasts 2.5 seconds.
									if (actime<1){action=3;
										StartCoroutine(SpawnAttack());
				animationTarget.Play("atk001");
										actime=6;}
									else {
								// Turns using the raw direction, but the next line drops pitch and
								// roll, so only yaw follows the player.
								transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
								}
								break;
								case 3:

									actime-=2*Time.deltaTime;
									// Fires the third and last shot of the volley.
									if (actime<1){action=4;
										StartCoroutine(SpawnAttack());
				animationTarget.Play("atk001");
										actime=6;}
									else {
								transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
								}
								break;
								case 4:
									actime-=2*Time.deltaTime;
									// Sets actime to 10 so that state 0 gets its full countdown
									// when the cycle restarts.
									if (actime<1){objtoFollow = SafeZone.gameObject;action=5;actime=10;
								
								}
									
									else {
										transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
								}
								break;
								case 5:
								//MOVE to RELEASE SOCCOR
								
								direction.Normalize();
							direction.y=0;var moveamount2 = speed * Time.deltaTime;
								direction.y=0;
								transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
								
								// Walks to within 4 units of SafeZone. The name moveamount2 is
								// needed because all switch cases share one scope, and state 1
								// already declares moveamount.
								if (distance>4){transform.position = transform.position + direction * moveamount2;
												animationTarget.CrossFade("walk001");}
										else{ 
												animationTarget.CrossFade("idle001");
												action=6;
												}
								break;

								
								case 6:
								//CLONING SOCCOR
								direction = player.transform.position - transform.position;

								direction.Normalize();
								transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
										
								// Releases one EnemyPref at EnemiesGate. Switching to state 7
								// right after keeps it to one per cycle.
								Instantiate(EnemyPref, EnemiesGate.transform.position,Quaternion.identity);
								SpawnEnemies();
								
								action=7;
								break;
								
								case 7:

								// Faces the player here until no enemies remain, then restarts the
								// chase.
								if (GameInit.enemiesNum<1)action=0;
								objtoFollow = player.gameObject;
								direction = player.transform.position - transform.position;

								direction.Normalize();
								transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
								
								break;
								}
								
								//CHECK FOR FLOOR DISTANCE
								RaycastHit floorHit = new RaycastHit();
								if (Physics.Raycast(transform.position, -Vector3.up, out floorHit, 100)){
									// Places the shadow 0.1 above the floor found within 100 units
									// below the boss, if the boss is unscaled.
									var shdist =-floorHit.distance + 0.1f ;//adjust for player height
									var shpos = dropshadow.transform.localPosition;
										shpos.y=shdist;
									dropshadow.transform.localPosition = shpos;
								}
				}
		}
		
		void SpawnEnemies() {

		}
	
	
	/// <summary>
	/// Waits 0.3 seconds, then launches along AttackSpot's forward at 1.5 plus shootPow as read at
	/// that moment. Example: at 6 units from the player, the shot flies at 7.5 units per second.
	/// AttackPref needs a Rigidbody so its velocity can be set.
	/// </summary>
	IEnumerator SpawnAttack () {
		GameObject clone=null;
		yield return new WaitForSeconds(0.3f);
		 clone = Instantiate(AttackPref, transform.Find("AttackSpot").transform.position, transform.rotation) as GameObject;
		clone.rigidbody.velocity=transform.Find("AttackSpot").transform.forward*(1.5f+shootPow);
	}
	
	public void OnDamage (int damage) {
		enemyDamage -= damage;
	}
	
	public void CheckPlayer () {
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	 public void OnTriggerEnter(Collider otherObj) {
		if (otherObj.tag=="Player"){
	// Unlike in the world 2 boss, a stomp leaves action unchanged, so the attack cycle carries on.
	if (otherObj.transform.position.y>(transform.position.y+0.5f)){
			
			enemyDamage--;
			CameraRelativeControl.forcejump = 5;
			// Collider is off for 3 seconds, so one landing counts only once.
			collider.enabled = false;
			animationTarget.Play("hurt001");
			Instantiate(BloodPrtcl, new Vector3(transform.position.x, transform.position.y+2.3f, transform.position.z), Quaternion.identity);
			StartCoroutine(showcollider());
			
		}
		else GameInit.PlayerHealth--;
		}
		
		
		if (otherObj.tag=="ExplosionTag"){
			// Sets life to -1 so the next Update kills the boss.
			enemyDamage=-1;
		}
		
		
		if (otherObj.tag=="Attack"){
			
			// Any object tagged Attack that touches the boss is destroyed.
			Destroy(otherObj.gameObject);

		}
	}
	
		IEnumerator showcollider(){
		yield return new WaitForSeconds(3);
		collider.enabled = true;
	}
	
}
