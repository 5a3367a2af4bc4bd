/*
 * Fades a GUITexture in from transparent at one alpha unit per second. It starts fading it back
 * out 3.5 seconds after Start and loads the next scene in build order once fully transparent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class guialpha : MonoBehaviour
{
	private int dochange;
	
	public virtual void Main()
	{
	}
	
	public virtual IEnumerator Start()
	{
		Color color = this.guiTexture.color;
		color.a = 0;
		this.guiTexture.color = color;
		yield return new WaitForSeconds(3.5f);
		// Setting 2 switches Update to fading out; the fade-in branch runs only while this is 0.
		this.dochange = 2;
	}
	
	public virtual void Update()
	{
		if (!(this.guiTexture.color.a >= 1))
		{
			if (this.dochange == 0)
			{
				Color color = this.guiTexture.color;
				color.a += 1 * Time.deltaTime;
				this.guiTexture.color = color;
			}
		}
		if (this.dochange == 2)
		{
			if (!(this.guiTexture.color.a <= 0))
			{
				Color color = this.guiTexture.color;
				color.a -= 1 * Time.deltaTime;
				this.guiTexture.color = color;
			}
			else
			{
				Application.LoadLevel(Application.loadedLevel + 1);
			}
		}
	}
}
