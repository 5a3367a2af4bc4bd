/*
 * Holds a GUITexture logo for 3 seconds, fades it out at one alpha unit per second, then activates
 * secondlogo and destroys its own object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class guialphalogos : MonoBehaviour
{
	private bool dochange;
	
	public GameObject secondlogo;
	
	public virtual void Main()
	{
	}
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		this.dochange = true;
	}
	
	public virtual void Update()
	{
		if (this.dochange)
		{
			if (!(this.guiTexture.color.a <= 0))
			{
				Color color = this.guiTexture.color;
				// From full opacity the fade takes about one second.
				color.a -= 1 * Time.deltaTime;
				this.guiTexture.color = color;
			}
			else
			{
				this.secondlogo.SetActive(true);
				Destroy(this.gameObject);
			}
		}
	}
}
