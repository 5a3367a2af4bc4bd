using System;
using UnityEngine;

/// <summary>
/// Wins Smack the Bad Guys once 100 enemies are defeated; GameInit shows the banner.
/// </summary>
[Serializable]
public class UnlckTrphy10 : MonoBehaviour
{
	public virtual void Main()
	{
	}
	
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (SaveLoadScr.EnemiesSmacked >= 100 && SaveLoadScr.TrfJ == 0)
		{
			SaveLoadScr.TrfJ = 1;
			PlayerPrefs.SetInt("TrfJ", SaveLoadScr.TrfJ);
			GameInit.TrophyText = "ACHIEVEMENT UNLOCKED!\nSMACK THE BAD GUYS";
			GameInit.showTrophy = true;
		}
	}
}
