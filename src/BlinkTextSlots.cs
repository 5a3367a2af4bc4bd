/*
 * Blinks this object's renderer forever, half a second on and half a second off, from a coroutine
 * started at Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

	[System.Serializable]
public class BlinkTextSlots : MonoBehaviour
{
	
	public virtual void Start (){
		StartCoroutine (FlashLabel());
		}

	public virtual IEnumerator FlashLabel (){
		while (true){
			GetComponent<Renderer>().enabled=true;
			yield return new WaitForSeconds(0.5f);
			GetComponent<Renderer>().enabled=false;
			yield return new WaitForSeconds(0.5f);
		}
		
		}

}
