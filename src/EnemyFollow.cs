using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyFollow : MonoBehaviour
{
	private GameObject player;			//The Player Object
	public float speed = 6;				//The Speed for the enemy
	public float range = 10;			//The trigger range
	private float hitRange = 0.5f;		//The attack range
	private float enemyDamage = 10;		//Amount of health for the enemy
	public float rotationSpeed = 5;		//The rotaition speed
	public bool CanFly;					//Bool for if the enemy can fly
	public bool HasSpikes;				//Bool for if the enemy has spikes on.
	public GameObject BloodPrtcl;		//Blood Prtcl plays when enemy dies
	public GameObject DeadMan;			//Dead Man model that spawns on death
	public GameObject PowDownPrtcl;		//Downgrade SFX
	private int action;					//Counter for the actions
	private float actime = 10;			//action counter.
	private int srotation;				//for storing random roation
	private GameObject dropshadow;		//Drop Shadow Object Variable
	private float atkdelay = 5;			//Attack delay
	private float moveSpeed;			//Moving speed for the character
	private bool isgrounded;			//Bool for if the enemy is grounded
	public Animation animationTarget;	//The Animation Target

	/// <summary>
	/// Counts the enemy as alive at once, but finds the player only after 0.5 s. Until then Update
	/// does nothing because player is null.
	/// </summary>
	public IEnumerator Start()
	{
		GameInit.enemiesNum += 1;		//Add 1 to the Alive Enemies Count so we know what enemy numbers are allowed
		// Integer Range excludes the upper bound, so the spin is 0 to 349 degrees.
		srotation = Random.Range(0,350);//Random Number for rotation
		transform.Rotate(0,srotation,0); //Rotate the enemy a random amount
		dropshadow = transform.Find("Shadow").gameObject;//Find the shadow object
		//If the enemy can't fly set the speed of its walk and idle animations.
		if (!CanFly)
		{
				// Clip names must exist on animationTarget for ground enemies; flying enemies
				// never touch the animation.
				animationTarget["walk001"].speed = 0.7f;
				animationTarget["idle001"].speed = 1.6f;
		}
		yield return new WaitForSeconds(0.5f);
		player = GameObject.FindGameObjectWithTag("Player"); //Find The Player Object
	}

	public void Update ()
	{
		//When Player Object exists
		if (player)
		{	
			//Find Drop Shadow
			RaycastHit hitShadow = new RaycastHit();
			// Keeps the shadow on the ground below. If the ground is 3 units down, the local y is
			// -2.9, so it sits 0.1 above the hit point. With no ground within 100 units the shadow
			// stays where it was.
			if (Physics.Raycast(transform.position, -Vector3.up, out hitShadow, 100))
			{
				float flyShadowDis = -hitShadow.distance + 0.1f; //Work out the distance for the shadow on the ground
				Vector3 fShadow = dropshadow.transform.localPosition;
				fShadow.y = flyShadowDis; 			//Assign the distance onto the fShadow Y Coords
				dropshadow.transform.localPosition = fShadow; //Move the shadow
			}
			//If not enemyhealth
			if (enemyDamage <= 0)
			{
				Instantiate(DeadMan, transform.position,transform.rotation);//instantiate destroy man model
				Instantiate (BloodPrtcl,transform.position,Quaternion.identity); //Spawn a blood particle
				GameInit.enemiesNum -= 1; 				//Decrease the alive enemies
				SaveLoadScr.Score += 100;				//Add 100 to score
				SaveLoadScr.EnemiesSmacked += 1; 		//Add 1 to amount of enemies smacked
				Destroy (gameObject); 					//Destroy the enemy
			}
		

			// Idle timer runs at twice real time, so a reset value of 10 lasts 5 seconds.
			actime -= (Time.deltaTime * 2);		//Count the time for the double speed idle animation
			float distance = Vector3.Distance (player.transform.position, transform.position); //Distance of the player and the enemy

			//If the enemy is close enough
			if (distance < 20)
			{
				if(CanFly)
				{
					RaycastHit hitfly = new RaycastHit();
					//Check that the character is grounded
					if (Physics.Raycast(transform.position,-Vector3.up,out hitfly,2) && player.transform.position.y < transform.position.y - 0.5f){
						isgrounded = true;
					} else {
						isgrounded = false;
						//If player object is higher than the enemy then slowly increase them upwards
						if (player.transform.position.y > transform.position.y - 0.5f)
						{	
							float gflyy = transform.position.y + 0.2f * Time.deltaTime;
							Vector3 gflyyy = transform.position;
							gflyyy.y = gflyy;
							transform.position = gflyyy;
						} else {
							//If lower descend them slowly
							float flyy = (transform.position.y) - (Time.deltaTime);
							Vector3 flyyy = transform.position;
							flyyy.y = flyy;
							transform.position = flyyy;
						}
					}
				}

				//Workout the direction from player to enemy.
				Vector3 direction = player.transform.position - transform.position;

				//If the distance of the player and the enemy is higher than the range then play the idle animation
				//(Only applies to non flying enemies)
				if (distance > range)
				{
					if(!CanFly)
						animationTarget.CrossFade("idle001");
				}else if(distance < hitRange)
				{
					if(!CanFly)
						animationTarget.CrossFade("idle001");
					direction.Normalize();
					
					//Rotation
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
					// Keeps only the yaw so the enemy never tilts toward a player above or below.
					transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
				} else {
					//If the enemy is withing the range start walking towards the player
					direction.Normalize();
				
					//if the character cant fly then keep them on the ground
					if (!CanFly)
						direction.y = 0;
					else if (isgrounded == true)
						direction.y = 0;
					//Movement
					moveSpeed = speed * Time.deltaTime; //Move Speed in deltatime
					transform.position = transform.position + (direction * moveSpeed); //enemy object move speed
				
					if (!CanFly)
						direction.y = 0;
					else if (isgrounded == true)
						direction.y = 0;
				
					//Enemy gets rotated towards the player
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
					transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
				
					if(distance >= hitRange)
					{
						//Play animation for walking
						if(!CanFly)
							animationTarget.CrossFade("walk001");
					}
				}
			} else {
				//If the character isnt close and hasnt got its new random number for idle animation then set a new number with double speed animation
				if (actime < 1 && !CanFly)
				{
					// Integer Range gives 5 to 14, so the timer resets to 7 to 16, about 3.5 to 8
					// seconds at double speed.
					actime = 2 + Random.Range(5,15);
					// Gives 0 or 1; both currently play the same idle clip.
					action = Random.Range(0,2);
					srotation = Random.Range(0,350);
					transform.Rotate(0,srotation,0);
				}
				//Play anim based on the number
				if (action == 0 && !CanFly)
					animationTarget.CrossFade("idle001");
				if (action == 1 && !CanFly)
					animationTarget.CrossFade("idle001");
			}
		}
	}
	
	//When the enemy takes damage remove the amount of damage from the enemyhealth integer
	public void OnDamage(int damage)
	{
		enemyDamage -= damage; //Health Removed
	}

	public void OnTriggerEnter(Collider otherObj)
	{
		//When the enemy touches another gameobject with player as the tag
		if (otherObj.tag == "Player")
		{
			//if the player object is more than 0.5 higher than an enemy without spikes then kill the enemy and make the player jump.
			if (otherObj.transform.position.y > transform.position.y + 0.5f && HasSpikes == false)
			{
				enemyDamage = -1;
				// Read elsewhere as a bounce for the player after a stomp.
				CameraRelativeControl.forcejump = 5;
			}else{
				//if not remove player health and set hurt delay to true or 1
				if (GameInit.hurtdelay < 1)
				{
					GameInit.hurtdelay = 20;
					GameInit.PlayerHealth -= 1;
					//If the player has extra power then downgrade it
					if(GameInit.CharPower > 0)
					{
						GameInit.CharPower = 0; 
						Instantiate(PowDownPrtcl,otherObj.transform.position,Quaternion.identity);
					}
				}
			}	
		}	
		//If the object triggered an explosion or attack with attack as tag then remove the enemy health
		if (otherObj.tag == "ExplosionTag")
		{
			enemyDamage = -1;
		}
		if (otherObj.tag == "Attack")
		{
			enemyDamage = -1;
			Destroy(otherObj.gameObject);
		}
	}
}
