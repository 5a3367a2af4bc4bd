/*
 * Drives the world select screen. Start totals the saved stars and unlocks the two star trophies.
 * Update shows any banner one frame later and returns to StartMenu on Escape. Each frame it also
 * reads SwipeControl.currentValue, spins the chosen world model, writes the world's name and
 * stores its world and first level in SaveLoadScr.
 */
using System;
using UnityEngine;

[Serializable]
public class WorldSelScr : MonoBehaviour
{
	/// <summary>
	/// Static, so shared by all instances; Update keeps it in 1..4, turning any value above 4 into
	/// 1 and 0 into 4.
	/// </summary>
	[NonSerialized]
	public static byte selected = 1;

	private int tmpTotalStars;

	public GameObject HudTrophyPref;
	
	private bool showTrophy;
	
	public virtual void Main()
	{
	}
	
	/// <summary>
	/// Totals the best stars of the 24 levels, as CharacterSel does, and wins Counting Stars at 36
	/// and Star Collector at 72, each once; Update then shows the banner.
	/// </summary>
	public virtual void Start()
	{
		this.tmpTotalStars = SaveLoadScr.WaLaStr + SaveLoadScr.WaLbStr + SaveLoadScr.WaLcStr + SaveLoadScr.WaLdStr + SaveLoadScr.WaLeStr + SaveLoadScr.WaLfStr + SaveLoadScr.WbLaStr + SaveLoadScr.WbLbStr + SaveLoadScr.WbLcStr + SaveLoadScr.WbLdStr + SaveLoadScr.WbLeStr + SaveLoadScr.WbLfStr + SaveLoadScr.WcLaStr + SaveLoadScr.WcLbStr + SaveLoadScr.WcLcStr + SaveLoadScr.WcLdStr + SaveLoadScr.WcLeStr + SaveLoadScr.WcLfStr + SaveLoadScr.WdLaStr + SaveLoadScr.WdLbStr + SaveLoadScr.WdLcStr + SaveLoadScr.WdLdStr + SaveLoadScr.WdLeStr + SaveLoadScr.WdLfStr;
		if (this.tmpTotalStars >= 36 && SaveLoadScr.TrfF == 0)
		{
			SaveLoadScr.TrfF = 1;
			PlayerPrefs.SetInt("TrfF", SaveLoadScr.TrfF);
			GameInit.TrophyText = "ACHIEVEMENT UNLOCKED!\nCOUNTING STARS";
			this.showTrophy = true;
		}
		// Checked after the 36 test, so a total of 72 or more with both flags at 0 unlocks both
		// trophies. Only the STAR COLLECTOR text remains, and one banner shows it.
		if (this.tmpTotalStars >= 72 && SaveLoadScr.TrfG == 0)
		{
			SaveLoadScr.TrfG = 1;
			PlayerPrefs.SetInt("TrfG", SaveLoadScr.TrfG);
			GameInit.TrophyText = "ACHIEVEMENT UNLOCKED!\nSTAR COLLECTOR";
			this.showTrophy = true;
		}
	}
	
	public virtual void Update()
	{
		if (this.showTrophy)
		{
			// Cleared before instantiating, so the banner is created once even when both trophies
			// were won.
			this.showTrophy = false;
			UnityEngine.Object.Instantiate(this.HudTrophyPref, new Vector3(0.5f, 0.1f, 160), Quaternion.identity);
		}
		if (Input.GetKeyUp("escape"))
		{
			Application.LoadLevel("StartMenu");
		}
		if (WorldSelScr.selected > 4)
		{
			WorldSelScr.selected = 1;
		}
		// selected is a byte, so below 1 can only mean 0.
		if (WorldSelScr.selected < 1)
		{
			WorldSelScr.selected = 4;
		}
		// Values outside 0 to 4 match no branch and leave the last stored world in SaveLoadScr.
		int currentValue = SwipeControl.currentValue;
		if (currentValue == 0)
		{
			base.transform.Find("ObjWorld1").Rotate(Vector3.up * Time.deltaTime * 30f);
			base.transform.Find("WorldTitle").guiText.text = "World 1";
			base.transform.Find("WorldShadow").guiText.text = "World 1";
			// The first-level value steps by 6 per world: 4, 10, 16, 22, 28.
			SaveLoadScr.CurrentLevel = 4;
			SaveLoadScr.CurrentWorld = 1;
		}
		else if (currentValue == 1)
		{
			base.transform.Find("ObjWorld2").Rotate(Vector3.up * Time.deltaTime * 30f);
			base.transform.Find("WorldTitle").guiText.text = "World 2";
			base.transform.Find("WorldShadow").guiText.text = "World 2";
			SaveLoadScr.CurrentLevel = 10;
			SaveLoadScr.CurrentWorld = 2;
		}
		else if (currentValue == 2)
		{
			base.transform.Find("ObjWorld3").Rotate(Vector3.up * Time.deltaTime * 30f);
			base.transform.Find("WorldTitle").guiText.text = "World 3";
			base.transform.Find("WorldShadow").guiText.text = "World 3";
			SaveLoadScr.CurrentLevel = 16;
			SaveLoadScr.CurrentWorld = 3;
		}
		else if (currentValue == 3)
		{
			base.transform.Find("ObjWorld4").Rotate(Vector3.up * Time.deltaTime * 30f);
			base.transform.Find("WorldTitle").guiText.text = "World 4";
			base.transform.Find("WorldShadow").guiText.text = "World 4";
			SaveLoadScr.CurrentLevel = 22;
			SaveLoadScr.CurrentWorld = 4;
		}
		else if (currentValue == 4)
		{
			base.transform.Find("ObjWorld5").Rotate(Vector3.up * Time.deltaTime * 30f);
			base.transform.Find("WorldTitle").guiText.text = "World 5";
			base.transform.Find("WorldShadow").guiText.text = "World 5";
			SaveLoadScr.CurrentLevel = 28;
			SaveLoadScr.CurrentWorld = 5;
		}
	}
}
