/*
 * Copies GameInit.TrophyText into the GUIText of its TrophyText child when created, then destroys
 * the banner after four seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class TrphyunlckBanner : MonoBehaviour
{
	private GameObject descrText;
	
	public virtual void Main()
	{
	}
	
	public virtual void Start()
	{
		this.descrText = this.transform.Find("TrophyText").gameObject;
		this.descrText.guiText.text = GameInit.TrophyText;
		Destroy(this.gameObject, 4);
	}
}
