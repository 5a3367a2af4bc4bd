/*
 * A cloud that gently pulses in size and drops a coin each time the player touches it from above.
 * Hits are spaced by a short delay, and after five hits this component removes itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CloudCoinsScr : MonoBehaviour {

	public GameObject CoinsPref;
	private float hitdelay;
	private int hittime = 5;

	void OnTriggerEnter(Collider otherObj){
	//if collides with player
		if(otherObj.tag=="Player" && !(otherObj.transform.position.y <= transform.position.y) && hitdelay < 1) {
				// A delay of 2 drains at 2 per second, so about half a second passes before it
				// falls below 1 and another hit can count.
				hitdelay = 2;
				hittime --; 
				StartCoroutine (dropcoins ());		
					}	
	}

	void Update() {

		// Each axis grows by up to 0.1 and back over time, and the Y axis starts at 1.5.
		transform.localScale= new Vector3 (1+Mathf.PingPong (Time.time /6, 0.1f), 1.5f+Mathf.PingPong (Time.time / 6, 0.1f), 1+Mathf.PingPong (Time.time / 6, 0.1f)); 
		
		// Waiting out the hit delay lets the last hit's coins drop first.
		if (hittime <1 && hitdelay < 1) {
			Destroy(this);
		}
		
		if(hitdelay > 0) {
			hitdelay -= 2 * Time.deltaTime;
		}

	}


	/// <summary>
	/// The coin appears 0.1 seconds after the hit, at the cloud's position.
	/// </summary>
	IEnumerator dropcoins () {
		yield return new WaitForSeconds(0.1f);
		Instantiate(CoinsPref,transform.position,Quaternion.identity);
	}

}
