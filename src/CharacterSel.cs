/*
 * Drives the character selection screen. Start sums the saved star counts once. Each frame the
 * choice shown by SwipeControl.currentValue spins its model and shows its name. A locked choice
 * shows the stars still needed; an unlocked one updates the HUD face and stores
 * SaveLoadScr.CharSelect. Values outside 0 to 5 change nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterSel : MonoBehaviour
{
	[NonSerialized]
	public static byte selected = 1;

	public Texture2D CharA;

	public Texture2D CharB;

	public Texture2D CharC;

	public Texture2D CharD;

	public Texture2D CharE;

	public Texture2D CharF;

	public GameObject HUDfaces;

	private int tmpstars;

	private int tmpTotalStars;

	public virtual void Start()
	{
		selected = 1;
		// Sum of 24 saved star fields, taken once, so stars gained while this screen is open are
		// not counted.
		tmpTotalStars = SaveLoadScr.WaLaStr + SaveLoadScr.WaLbStr + SaveLoadScr.WaLcStr + SaveLoadScr.WaLdStr + SaveLoadScr.WaLeStr + SaveLoadScr.WaLfStr + SaveLoadScr.WbLaStr + SaveLoadScr.WbLbStr + SaveLoadScr.WbLcStr + SaveLoadScr.WbLdStr + SaveLoadScr.WbLeStr + SaveLoadScr.WbLfStr + SaveLoadScr.WcLaStr + SaveLoadScr.WcLbStr + SaveLoadScr.WcLcStr + SaveLoadScr.WcLdStr + SaveLoadScr.WcLeStr + SaveLoadScr.WcLfStr + SaveLoadScr.WdLaStr + SaveLoadScr.WdLbStr + SaveLoadScr.WdLcStr + SaveLoadScr.WdLdStr + SaveLoadScr.WdLeStr + SaveLoadScr.WdLfStr;
	}

	public virtual void Update()
	{
		// Wrapping: 5 becomes 1; a byte below 1 can only be 0, which becomes 4.
		if (selected > 4)
		{
			selected = 1;
		}
		if (selected < 1)
		{
			selected = 4;
		}
		int currentValue = SwipeControl.currentValue;
		switch (currentValue)
		{
			// The first choice needs no stars and is always committed as CharSelect 1.
			case 0:
				// Each frame repeats transform.Find by name, so the children ObjChar1 to ObjChar6,
				// WorldTitle, WorldShadow, CharCost, CharCostShad and guistar must exist.
				transform.Find("ObjChar1").transform.Rotate(Vector3.up * Time.deltaTime * 30);
				transform.Find("WorldTitle").guiText.text = "Angelo";
				transform.Find("WorldShadow").guiText.text = "Angelo";
				HUDfaces.guiTexture.texture = CharA;
				transform.Find("CharCost").guiText.text = " ";
				transform.Find("CharCostShad").guiText.text = " ";
				transform.Find("guistar").guiTexture.enabled = false;
				SaveLoadScr.CharSelect = 1;
				break;
			case 1:
				transform.Find("ObjChar2").transform.Rotate(Vector3.up * Time.deltaTime * 30);
				transform.Find("WorldTitle").guiText.text = "Angela";
				transform.Find("WorldShadow").guiText.text = "Angela";
				// Shows the stars still needed: with 72 required and 30 earned, the text reads "42
				// to UnlocK".
				tmpstars = 72 - tmpTotalStars;
				// While locked, CharSelect and the HUD face keep the last unlocked character
				// viewed.
				if (tmpTotalStars < 72)
				{
					transform.Find("CharCost").guiText.text = tmpstars + " to UnlocK";
					transform.Find("CharCostShad").guiText.text = tmpstars + " to UnlocK";
					transform.Find("guistar").guiTexture.enabled = true;
				}
				else
				{
					transform.Find("CharCost").guiText.text = " ";
					transform.Find("CharCostShad").guiText.text = " ";
					HUDfaces.guiTexture.texture = CharB;
					transform.Find("guistar").guiTexture.enabled = false;
					// Committed every frame this choice is shown, so just viewing an unlocked
					// character selects it.
					SaveLoadScr.CharSelect = 2;
				}
				break;
			case 2:
				transform.Find("ObjChar3").transform.Rotate(Vector3.up * Time.deltaTime * 30);
				transform.Find("WorldTitle").guiText.text = "Devil Minion";
				transform.Find("WorldShadow").guiText.text = "Devil Minion";
				// Same pattern as the previous choice, with a threshold of 40.
				tmpstars = 40 - tmpTotalStars;
				if (tmpTotalStars < 40)
				{
					transform.Find("CharCost").guiText.text = tmpstars + " to UnlocK";
					transform.Find("CharCostShad").guiText.text = tmpstars + " to UnlocK";
					transform.Find("guistar").guiTexture.enabled = true;
				}
				else
				{
					transform.Find("CharCost").guiText.text = " ";
					transform.Find("CharCostShad").guiText.text = " ";
					HUDfaces.guiTexture.texture = CharC;
					transform.Find("guistar").guiTexture.enabled = false;
					SaveLoadScr.CharSelect = 3;
				}
				break;
			case 3:
				transform.Find("ObjChar4").transform.Rotate(Vector3.up * Time.deltaTime * 30);
				transform.Find("WorldTitle").guiText.text = "Devil Knight";
				transform.Find("WorldShadow").guiText.text = "Devil Knight";
				// Threshold 50; reaching it commits CharSelect 4.
				tmpstars = 50 - tmpTotalStars;
				if (tmpTotalStars < 50)
				{
					transform.Find("CharCost").guiText.text = tmpstars + " to UnlocK";
					transform.Find("CharCostShad").guiText.text = tmpstars + " to UnlocK";
					transform.Find("guistar").guiTexture.enabled = true;
				}
				else
				{
					transform.Find("CharCost").guiText.text = " ";
					transform.Find("CharCostShad").guiText.text = " ";
					HUDfaces.guiTexture.texture = CharD;
					transform.Find("guistar").guiTexture.enabled = false;
					SaveLoadScr.CharSelect = 4;
				}
				break;
			case 4:
				transform.Find("ObjChar5").transform.Rotate(Vector3.up * Time.deltaTime * 30);
				transform.Find("WorldTitle").guiText.text = "Tiger";
				transform.Find("WorldShadow").guiText.text = "Tiger";
				// Threshold 60; reaching it commits CharSelect 5.
				tmpstars = 60 - tmpTotalStars;
				if (tmpTotalStars < 60)
				{
					transform.Find("CharCost").guiText.text = tmpstars + " to UnlocK";
					transform.Find("CharCostShad").guiText.text = tmpstars + " to UnlocK";
					transform.Find("guistar").guiTexture.enabled = true;
				}
				else
				{
					transform.Find("CharCost").guiText.text = " ";
					transform.Find("CharCostShad").guiText.text = " ";
					HUDfaces.guiTexture.texture = CharE;
					transform.Find("guistar").guiTexture.enabled = false;
					SaveLoadScr.CharSelect = 5;
				}
				break;
			case 5:
				transform.Find("ObjChar6").transform.Rotate(Vector3.up * Time.deltaTime * 30);
				transform.Find("WorldTitle").guiText.text = "Pumpkin Head";
				transform.Find("WorldShadow").guiText.text = "Pumpkin Head";
				// Threshold 66; reaching it commits CharSelect 6.
				tmpstars = 66 - tmpTotalStars;
				if (tmpTotalStars < 66)
				{
					transform.Find("CharCost").guiText.text = tmpstars + " to UnlocK";
					transform.Find("CharCostShad").guiText.text = tmpstars + " to UnlocK";
					transform.Find("guistar").guiTexture.enabled = true;
				}
				else
				{
					transform.Find("CharCost").guiText.text = " ";
					transform.Find("CharCostShad").guiText.text = " ";
					HUDfaces.guiTexture.texture = CharF;
					transform.Find("guistar").guiTexture.enabled = false;
					SaveLoadScr.CharSelect = 6;
				}
				break;
		}
	}

	public virtual void Main()
	{
	}
}
