/*
 * Stomp hitbox for the boss driven by BossScrD's static fields. Landing more than 0.5 units above
 * it costs the boss one damage point, bounces the player, advances BossScrD's phase values and
 * disables this and the hitcollider child's colliders for 3 seconds; any other player contact
 * costs one player health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

	[System.Serializable]
public class BossDebolColl : MonoBehaviour
{
private GameObject hitcol;
public GameObject BloodPrtcl;
    public virtual void Start()
	{
	hitcol=transform.Find("hitcollider").gameObject;
	}

public virtual void OnTriggerEnter(Collider otherObj)
	{
	   if(otherObj.tag == "Player") 
    {
       if(otherObj.transform.position.y > transform.position.y + 0.5f){
		   BossScrD.enemyDamage-=1;
		   CameraRelativeControl.forcejump=5;
		   GetComponent<Collider>().enabled=false;
		   hitcol.GetComponent<Collider>().enabled=false;
		   // Only phases 0 and 4 advance, to 1 and 5 respectively.
		   if (BossScrD.doaction==0)
			    BossScrD.doaction=1;
		   if (BossScrD.doaction==4)
			    BossScrD.doaction=5;
			    
Instantiate (BloodPrtcl,new Vector3(transform.position.x,transform.position.y+2.3f,transform.position.z),Quaternion.identity);

		     StartCoroutine(showcollider());
				if (BossScrD.action==6)
					BossScrD.action=7;
		 }else
		 {GameInit.PlayerHealth-=1;

		 }
		 }
	}

		/// <summary>
		/// Re-enables both colliders after 3 seconds, ending the stomp immunity.
		/// </summary>
		public virtual IEnumerator showcollider ()
	{
		yield return new WaitForSeconds (3);
	GetComponent<Collider>().enabled=true;
	hitcol.GetComponent<Collider>().enabled=true;
	}

}
