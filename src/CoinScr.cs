/*
 * A spinning coin that rests its shadow on the ground below. If it has a rigidbody, it pops out
 * with a random push and is removed ten seconds later. On player contact it spawns a particle,
 * adds one coin and 10 score, and then destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CoinScr : MonoBehaviour {

	public GameObject particle;
	private GameObject haloobj;
	private GameObject dropshadow;


	IEnumerator Start () {
	
		haloobj = transform.Find ("halo").gameObject;
		dropshadow = transform.Find ("Shadow").gameObject;

		RaycastHit hit; 
		if(Physics.Raycast(transform.position, -Vector3.up, out hit, 100))
		{ 

			Vector3 shadowPos = dropshadow.transform.localPosition;
			// Lowering the shadow by the hit distance puts it 0.1 above the surface found within
			// 100 units. If nothing is hit, the shadow stays where it was.
			shadowPos.y = -hit.distance+0.1F;
			dropshadow.transform.localPosition = shadowPos;

		}
	
		if(rigidbody){
			yield return new WaitForSeconds(0.1f);
			rigidbody.AddForce(Random.Range(-50,100),300,Random.Range(-50,100));

			Destroy(gameObject,10);
		}
	}
	


	void Update () {
	
		transform.Rotate(Vector3.up * Time.deltaTime*150);
		haloobj.transform.Rotate(Vector3.right * Time.deltaTime*150);
		
	}


	void OnTriggerEnter (Collider other) {
	
		if (other.tag == "Player") {
			Instantiate(particle, transform.position, Quaternion.identity);

		GameInit.COINS ++;
		SaveLoadScr.Score += 10;
			Destroy(gameObject);
		}
	}
}
