/*
 * When an Attack-tagged object touches the crate, it spawns break particles and a coin at the
 * crate's position. It then destroys both that object and itself.
 */
using UnityEngine;

[System.Serializable]
public class CrateScr : MonoBehaviour {

	public GameObject breakPrtcl;
	public GameObject CoinPref;

	void OnTriggerEnter(Collider otherObj){
	//if collides with attack bullets
	if(otherObj.tag ==("Attack")) {
			Instantiate(breakPrtcl,transform.position,Quaternion.identity);
			Instantiate(CoinPref,transform.position,Quaternion.identity);
			Destroy(otherObj.gameObject);
			Destroy(gameObject);
		}
	
	}

}
