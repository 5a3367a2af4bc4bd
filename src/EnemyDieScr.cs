using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyDieScr : MonoBehaviour
{
	public GameObject coinPref;			//Coin Prefab
	/// <summary>
	/// Coroutine Start: the death pop plays, then after 1.5 s a coin spawns where the body landed
	/// and the enemy is removed.
	/// </summary>
	public IEnumerator Start()
	{
		Vector3 scale = transform.localScale;
		// Sets the y scale to exactly 0.5, not half of the current scale.
		scale.y = 0.5f; //Scalled to half size when destroyed
		transform.localScale = scale;
		// Needs a Rigidbody on the same object, or this line throws.
		GetComponent<Rigidbody>().AddForce (new Vector3(0, 400, 0)); //Add Force
		GetComponent<Rigidbody>().AddRelativeTorque(new Vector3( -400,0,0)); //Rotate the enemy when destroyed
		yield return new WaitForSeconds(1.5f); //Wait for 1.5 seconds
		Instantiate(coinPref, transform.position, Quaternion.identity); //Create a coin 
		Destroy(gameObject); 	//Remove the Enemy
	}
}
