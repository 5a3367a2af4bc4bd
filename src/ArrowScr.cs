/*
 * Limits an arrow's lifetime: it is destroyed after 6 seconds, or sooner once it is more than 20
 * units from the Player-tagged object.
 */
using UnityEngine;

	[System.Serializable]
public class ArrowScr : MonoBehaviour
{
	bool hitted;public GameObject hitFX;
	GameObject player;
    public virtual void Start(){
	player=GameObject.FindGameObjectWithTag("Player");
	Destroy(gameObject,6);
	
	}

public virtual void LateUpdate()
{
	float mydistance = Vector3.Distance(player.transform.position, transform.position);
if (mydistance>20){
Destroy(gameObject);
}

}
}
