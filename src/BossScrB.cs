/*
 * Runs a boss that rises to its spawn height, turns toward the player, sinks, reappears at a
 * random spot, then calls down volleys of AttackPref objects until a set count is reached, and
 * starts over. Update steps through the cycle using the action field. The SpawnEnemies coroutine
 * ends a volley phase by setting action back to 0, and OnTriggerEnter can end it early. Boss life
 * is the static enemyDamage. Start resets it to 3, Update copies it into GameInit.bosslife every
 * frame, and Update also handles death.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BossScrB : MonoBehaviour
{
	/// <summary>
	/// Boss life, shared by every BossScrB because it is static. Update kills the boss once it
	/// drops below 1.
	/// </summary>
	public static int enemyDamage = 3;
	private GameObject player;
	public float speed=6;
	public float range=10;
	private int hitRange=5;
	public float rotationSpeed=5;
	public bool canFly;
	public GameObject AttackPref;
	public GameObject BloodPrtcl;
	public GameObject DeadMan;
	public GameObject SafeZone;
	/// <summary>
	/// Current state of the cycle run by Update: 0 rises and faces the player, 1 sinks and
	/// relocates, 3 starts the volleys, 4 waits for them to finish.
	/// </summary>
	private int action=0;
	/// <summary>
	/// Countdown for state 0. It falls by 2 per second, so starting from 10 it takes 4.5 seconds to
	/// pass below 1.
	/// </summary>
	private float actime=10;
	private int srotation=0;
	private GameObject dropshadow;
	private float atkdelay=5;
	private GameObject objtoFollow;
	/// <summary>
	/// Three units below the spawn point. State 1 sinks the boss to this height before moving it.
	/// </summary>
	private Vector3 hidepos;
	private Vector3 startpos;
	public Animation animationTarget;//animation object at the animated model
	
	/// <summary>
	/// Runs as a coroutine, so the player lookup happens 0.3 seconds in. Until then player is null
	/// and Update does nothing.
	/// </summary>
	IEnumerator Start()
	{
		startpos=transform.position;
		hidepos=new Vector3(transform.position.x,transform.position.y-3,transform.position.z);
		enemyDamage=3;
		srotation=Random.Range(0,350);
		transform.Rotate(0,srotation,0);
		dropshadow=transform.Find("Shadow").gameObject;
		if (!canFly){
			animationTarget["hurt001"].speed=2;
			animationTarget["idle001"].speed=1.6f;
		}
		objtoFollow=SafeZone.gameObject;
		yield return new WaitForSeconds(0.3f);
		player = GameObject.FindGameObjectWithTag("Player");
	}
	void Update() {
			if (player){

			GameInit.bosslife=enemyDamage;
			// Destroy takes effect at the end of the frame, so the rest of this Update still runs
			// once after death.
			if (enemyDamage<1) {
				Instantiate(DeadMan, transform.position, transform.rotation);
				Instantiate(BloodPrtcl, transform.position, Quaternion.identity);
				SaveLoadScr.Score+=5000;
				GameInit.STARS=3;
				// The flag is set and saved to PlayerPrefs, so the trophy message appears only on
				// the first win.
				if (SaveLoadScr.TrfB==0) {
					GameInit.TrophyText="ACHIEVEMENT UNLOCKED!\nWORLD 2 CLEARED";
					GameInit.showTrophy=true;
					SaveLoadScr.TrfB=1;
								PlayerPrefs.SetInt("TrfB", SaveLoadScr.TrfB);

				}
				
				Destroy(gameObject);
			}
								float distance = Vector3.Distance (objtoFollow.transform.position, transform.position);
								Vector3 direction = objtoFollow.transform.position - transform.position;
								objtoFollow = player.gameObject;
								switch (action){
								//SAFEZONE
								case 0:
			 					  // Rises 2 units per second until back at spawn height; only then
			 					  // does the boss turn and count down. Example: starting from
			 					  // hidepos, 3 units down, the climb takes 1.5 seconds.
			 					  if (transform.position.y<startpos.y) {Vector3 risepos=transform.position; risepos.y+=2*Time.deltaTime; transform.position=risepos;}
								else {
									direction = objtoFollow.transform.position - transform.position;
									direction.Normalize();
									transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									// Keeps only the yaw, so the boss never tilts toward a player
									// above or below it.
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
									actime-=2*Time.deltaTime;
									if (actime<1){action=1;actime=10;}
								
								}
								break;
								//HIDE
								case 1:
								// Sinks 3 units per second, so the 3-unit drop to hidepos takes
								// about a second.
								if (transform.position.y>hidepos.y) {Vector3 sinkpos=transform.position; sinkpos.y-=3*Time.deltaTime; transform.position=sinkpos;}
								else {
									// The integer Random.Range excludes its upper bound, so x and
									// z are whole numbers from -10 to 19. Height stays at the sunk
									// level until state 0 raises it.
									transform.position = new Vector3 (Random.Range(-10,20),transform.position.y,Random.Range(-10,20));
									action=3;
									
								}
								break;

								case 2:

								direction.Normalize();
							  if (!canFly) direction.y=0;var moveamount = speed * Time.deltaTime;
								if (!canFly) direction.y=0;
								transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
								
								if (distance>4){transform.position = transform.position + direction * moveamount;
												animationTarget.CrossFade("idle001");}
										else{ 
												animationTarget.CrossFade("idle001");
												action=3;
												}
								break;

								
								case 3:
								//CLONING SOCCOR
								direction = player.transform.position - transform.position;

								direction.Normalize();
								transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
										
								// Started by name so that StopCoroutine("SpawnEnemies") can stop
								// it. Switching to state 4 right away starts it only once per
								// cycle. No case handles state 4, so the boss stays put until the
								// coroutine or a stomp changes action.
								StartCoroutine("SpawnEnemies");
								
								action=4;
								break;
								

								
								case 5:

								if (GameInit.enemiesNum<1)action=0;
								direction = player.transform.position - transform.position;

								direction.Normalize();
								transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
									transform.eulerAngles = new Vector3(0, transform.eulerAngles.y,0);
								
								break;
																
								}
								
								//CHECK FOR FLOOR DISTANCE
								RaycastHit floorHit = new RaycastHit();
								if (Physics.Raycast(transform.position, -Vector3.up, out floorHit, 100)){
									// Moves the shadow down by the floor distance, leaving it 0.1
									// above the hit point if the boss is unscaled. With no floor
									// within 100 units, the shadow keeps its last position.
									var shdist =-floorHit.distance + 0.1f ;//adjust for player height
									var shpos = dropshadow.transform.localPosition;
										shpos.y=shdist;
									dropshadow.transform.localPosition = shpos;
								}
				}
		}
		
/// <summary>
/// Each pass waits 2 seconds, drops one AttackPref at height 20 above the player, then drops five
/// more at random whole-number x and z from -12 to 23, 0.1 seconds apart. Only the random drops are
/// counted, 5 per pass. The count first exceeds 40 after the ninth pass (45), about 22.5 seconds
/// in, and the boss then returns to state 0.
/// </summary>
IEnumerator SpawnEnemies() {
			int timespwned=0;
			while(true) {
					yield return new WaitForSeconds(2);
					GameObject effectInstance;
					effectInstance = Instantiate(AttackPref, new Vector3( player.transform.position.x,20,player.transform.position.z), Quaternion.identity) as GameObject;

for (var i = 0; i < 5; i ++)
{
					yield return new WaitForSeconds(0.1f);
		effectInstance = Instantiate(AttackPref, new Vector3( Random.Range(-12, 24),20,Random.Range(-12, 24)), Quaternion.identity) as GameObject;
		timespwned++;
}
				if (timespwned>40) {
				action=0;
					timespwned=0;
					    yield break;
				}
		
				}
					
	}
	
	
	IEnumerator SpawnAttack () {
		yield return new WaitForSeconds(0.7f);
		Instantiate(AttackPref, transform.Find("AttackSpot").transform.position, transform.rotation);
	}
	
	public void OnDamage (int damage) {
		enemyDamage -= damage;
	}
	
	public void CheckPlayer () {
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	 public void OnTriggerEnter(Collider otherObj) {
		if (otherObj.tag=="Player"){
	// A touch counts as a stomp only if the player is more than 0.5 above the boss's origin. Any
	// other touch costs the player one health.
	if (otherObj.transform.position.y>(transform.position.y+0.5f)){
			
			enemyDamage--;
			CameraRelativeControl.forcejump = 5;
			// The collider stays off for 3 seconds through showcollider, so a single landing
			// cannot take several lives.
			collider.enabled = false;
			animationTarget.Play("hurt001");
			Instantiate(BloodPrtcl, new Vector3(transform.position.x, transform.position.y+2.3f, transform.position.z), Quaternion.identity);
			StartCoroutine(showcollider());
			// A stomp makes the boss hide and relocate, and stops the volleys until it attacks again.
			StopCoroutine("SpawnEnemies");
			action=1;
			
			}
			else GameInit.PlayerHealth--;
		}
		
		if (otherObj.tag=="ExplosionTag"){
			// Sets life to -1 so the next Update runs the death branch.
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
