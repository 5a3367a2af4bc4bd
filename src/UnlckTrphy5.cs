using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class UnlckTrphy5 : MonoBehaviour
{
	public GameObject HudTrophyPref;
	
	public virtual void Main()
	{
	}
	
	/// <summary>
	/// Waits 3 seconds and then always loads LevelClear. The HudTrophyPref field is not used.
	/// </summary>
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds((float)3);
		Application.LoadLevel("LevelClear");
	}
}
