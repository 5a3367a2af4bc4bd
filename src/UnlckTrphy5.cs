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
	/// Wins Angel Rescued the first time, with its banner, then waits 3 seconds and always loads
	/// LevelClear.
	/// </summary>
	public virtual IEnumerator Start()
	{
		if (SaveLoadScr.TrfE == 0)
		{
			SaveLoadScr.TrfE = 1;
			PlayerPrefs.SetInt("TrfE", SaveLoadScr.TrfE);
			GameInit.TrophyText = "ACHIEVEMENT UNLOCKED!\nANGEL RESCUED";
			UnityEngine.Object.Instantiate(this.HudTrophyPref, new Vector3(0.5f, 0.1f, 160), Quaternion.identity);
		}
		yield return new WaitForSeconds(3);
		Application.LoadLevel("LevelClear");
	}
}
